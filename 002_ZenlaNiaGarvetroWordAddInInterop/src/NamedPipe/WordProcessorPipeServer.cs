/*
 * Runs a duplex named-pipe link between the add-in and the main application, in which each side
 * serves its own pipe and connects as a client to the other's. One background thread creates pipe
 * instances and queues each connected handle. A second thread dequeues the handle, deserializes a
 * WordProcessorPipeData and raises RecievedPipeMessage, going through the SynchronizationContext
 * when one was given. Outgoing messages open a fresh connection to the peer for each send; the
 * sync variant also reads a reply under a lock. The shared _canCommunicate flag caches whether the
 * peer is reachable, and while it is false every send returns at once. InitializePipeServer must
 * run first, because the pipe names and the serializer depend on the state it sets.
 */
using Microsoft.Win32.SafeHandles;
using Newtonsoft.Json;
using ZenlaNia.ApplicationInsights;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using static ZenlaNia.Garvetro.WordAddIn.Interop.NativeMethods;

namespace ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe
{
	public class WordProcessorPipeServer
	{
		#region Constants
		private const uint FILE_SHARE_DELETE = 4;
		private const uint FILE_SHARE_READ = 1;
		private const uint FILE_SHARE_WRITE = 2;

		/// <summary>
		/// Used as the open mode for CreateNamedPipe and also OR-ed into the CreateFile access mask
		/// in SendPipeDataAsync.
		/// </summary>
		private const uint DUPLEX = 0x00000003;
		private const uint FILE_FLAG_OVERLAPPED = 0x40000000;
		private const uint GENERIC_READ = 0x80000000;
		private const uint GENERIC_WRITE = 0x40000000;
		private const uint OPEN_EXISTING = 3;
		private const uint CREATE_ALWAYS = 2;
		private const int ERROR_PIPE_CONNECTED = 535;

		/// <summary>
		/// FindWindow looks up these window titles to decide whether the peer process is running.
		/// The add-in looks for the first title and the main application looks for the second.
		/// </summary>
		private const string CITAVIWINDOWNAME = "GarvetroCommunicationWindow";
		private const string WAIWINDOWNAME = "GarvetroWordAddInCommunicationWindow";
		#endregion
		#region Fields
		private static object _lockObj = new object();
		/// <summary>
		/// Holds the most recently created server instance; ClosePipeServer disconnects only this
		/// one.
		/// </summary>
		private static SafeFileHandle _activePipe;
		/// <summary>
		/// ClosePipeServer sets this and both background loops poll it; StartPipeServer resets it
		/// to false.
		/// </summary>
		private static bool _closing;
		private static Thread _pipeStartThread;
		private static Thread _readThread;
		/// <summary>
		/// Hands connected handles from the accept thread to the read thread; the event wakes the
		/// reader when the queue was empty.
		/// </summary>
		private static ConcurrentQueue<PipeHandle> PendingPipes = new ConcurrentQueue<PipeHandle>();
		private static AutoResetEvent _pendingPipesResetEvent = new AutoResetEvent(false);
		/// <summary>
		/// Null means not yet known, and ConnectionAvailable then performs a handshake. It becomes
		/// true after a successful handshake send or any received message other than Goodbye. It
		/// becomes false after Goodbye, a failed handshake or a missing peer window.
		/// </summary>
		private static bool? _canCommunicate = null;
		private static object _lockReadPipeObj = new object();
		/// <summary>
		/// Serializes SendPipeDataSync and WritePipeData; IsBusy probes it without holding it.
		/// </summary>
		private static object _sendPipeDataSyncLockObj = new object();

		private static JsonSerializerSettings _serializerSettings;
		private static string _pipeName;
		private static string _serverPipeName;
		#endregion
		#region Events
		public static event EventHandler<NamedPipeEventArgs> RecievedPipeMessage;

		/// <summary>
		/// Context.Send runs the handlers synchronously, so the read thread waits until they
		/// return. ReadPipeData depends on this, because it closes the connection right after this
		/// call.
		/// </summary>
		private static void OnRevievedPipeData(WordProcessorPipeData pipeData, SafeFileHandle handle, FileStream stream)
		{
			if (RecievedPipeMessage != null)
			{
				if (Context != null)
				{
					Context.Send(s =>
					{
						RecievedPipeMessage(null, new NamedPipeEventArgs(pipeData, handle, stream));
					}, null);
				}
				else
				{
					RecievedPipeMessage(null, new NamedPipeEventArgs(pipeData, handle, stream));
				}
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Resolved lazily: if the peer window is missing the result is false; otherwise Handshake
		/// sends a message synchronously, so the first read can block on a pipe write.
		/// </summary>
		public static bool ConnectionAvailable
		{
			get 
			{
				if (_canCommunicate == null)
				{
					if (Owner == PipeOwner.WordAddIn && NativeMethods.FindWindow(null, CITAVIWINDOWNAME) == IntPtr.Zero)
						_canCommunicate = false;
					else if (Owner == PipeOwner.Garvetro && NativeMethods.FindWindow(null, WAIWINDOWNAME) == IntPtr.Zero)
						_canCommunicate = false;
					else
						Handshake();
				}
				return _canCommunicate.GetValueOrDefault();
			}
		}
		/// <summary>
		/// When this is null, handlers run on the read thread itself.
		/// </summary>
		private static SynchronizationContext Context { get; set; }
		public static bool IsRunning { get; set; } = false;
		private static PipeOwner Owner { get; set; }
		private static Version OwnerVersion { get; set; }
		/// <summary>
		/// The name is cached on first read, so Owner must already be set. The add-in listens on
		/// the WordAddinGarvetro6Pipe prefix and the main application on the other prefix. The
		/// value of NativeMethods.GetLogonId() is appended to both.
		/// </summary>
		private static string PipeName
		{
			get
			{
				if (string.IsNullOrEmpty(_pipeName))
				{
					if (Owner == PipeOwner.WordAddIn)
					{
						_pipeName = "\\\\.\\pipe\\WordAddinGarvetro6Pipe" + NativeMethods.GetLogonId();

					}
					else
					{
						_pipeName = "\\\\.\\pipe\\Garvetro6WordAddinPipe" + NativeMethods.GetLogonId();
					}
				}
				return _pipeName;
			}
		}
		/// <summary>
		/// This is the mirror of PipeName: each side sends to the name the other side listens on.
		/// </summary>
		private static string SendToServerPipeName
		{
			get
			{
				if (string.IsNullOrEmpty(_serverPipeName))
				{
					if (Owner == PipeOwner.Garvetro)
					{
						_serverPipeName = "\\\\.\\pipe\\WordAddinGarvetro6Pipe" + NativeMethods.GetLogonId();

					}
					else
					{
						_serverPipeName = "\\\\.\\pipe\\Garvetro6WordAddinPipe" + NativeMethods.GetLogonId();
					}
				}
				return _serverPipeName;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// This method can only set the flag to false. If the peer window still exists, the cached
		/// state is left as it was.
		/// </summary>
		private static void CheckConnectionAfterException()
		{
			if (Owner == PipeOwner.WordAddIn && NativeMethods.FindWindow(null, CITAVIWINDOWNAME) == IntPtr.Zero)
				_canCommunicate = false;
			else if (Owner == PipeOwner.Garvetro && NativeMethods.FindWindow(null, WAIWINDOWNAME) == IntPtr.Zero)
				_canCommunicate = false;
		}
		private static SafeFileHandle CreateFile(uint access)
		{
			// Opens the peer's pipe as a client with share mode 0 and overlapped I/O. An invalid
			// handle is closed and reported as null instead of throwing.
			var handle = NativeMethods.CreateFile(
					SendToServerPipeName,
					access,
					0,
					IntPtr.Zero,
					OPEN_EXISTING,
					FILE_FLAG_OVERLAPPED,
					IntPtr.Zero);
			if (handle.IsInvalid)
			{
				handle.Close();
				handle.Dispose();
				Telemetry.TrackTrace("CreateFile failed", SeverityLevel.Warning, ("LastWin32Error", Marshal.GetLastWin32Error()));
				return null;
			}
			return handle;
		}
		/// <summary>
		/// Goodbye must come first, because sends are refused once _canCommunicate is false and
		/// Goodbye sets that flag itself. Setting the event wakes the reader so it sees _closing
		/// and leaves its loop.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public static void ClosePipeServer()
		{
			try
			{
				Goodbye();
				_closing = true;
				_pendingPipesResetEvent.Set();
				PipeTaskPool.Stop();

				if (_activePipe != null && !_activePipe.IsClosed)
				{
					NativeMethods.DisconnectNamedPipe(_activePipe);
					_activePipe.Dispose();
					_activePipe = null;
				}
			}
			catch (Exception ex)
			{
				Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Cancel, ("LastWin32Error", Marshal.GetLastWin32Error()));
			}
		}
		/// <summary>
		/// Passing false skips the window check on failure, and the send result is ignored; the
		/// link is marked closed either way.
		/// </summary>
		private static void Goodbye()
		{
			SendPipeDataAsync(new WordProcessorPipeData()
			{
				Message = WordAddInMessage.Goodbye
			}, false);
			_canCommunicate = false;
			IsRunning = false;
		}
		/// <summary>
		/// Blocks the caller. The peer counts as reachable only if its pipe opened and the write
		/// finished. If the flag is already false, SendPipeDataAsync refuses, so the result stays
		/// false.
		/// </summary>
		private static void Handshake()
		{
			if (Owner == PipeOwner.WordAddIn && NativeMethods.FindWindow(null, CITAVIWINDOWNAME) == IntPtr.Zero)
			{
				_canCommunicate = false;
				return;
			}
			else if (Owner == PipeOwner.Garvetro && NativeMethods.FindWindow(null, WAIWINDOWNAME) == IntPtr.Zero)
			{
				_canCommunicate = false;
				return;
			}
			_canCommunicate = SendPipeDataAsync(new WordProcessorPipeData()
			{
				Message = WordAddInMessage.Handshake
			}, true);
		}
		/// <summary>
		/// Performs the same checks as Handshake but on a thread-pool thread, so
		/// InitializePipeServer does not wait for the peer.
		/// </summary>
		private static void QueueHandshake()
		{
			ThreadPool.QueueUserWorkItem((w) =>
			{
				if (Owner == PipeOwner.WordAddIn && NativeMethods.FindWindow(null, CITAVIWINDOWNAME) == IntPtr.Zero)
				{
					_canCommunicate = false;
					return;
				}
				else if (Owner == PipeOwner.Garvetro && NativeMethods.FindWindow(null, WAIWINDOWNAME) == IntPtr.Zero)
				{
					_canCommunicate = false;
					return;
				}
				_canCommunicate = SendPipeDataAsync(new WordProcessorPipeData()
				{
					Message = WordAddInMessage.Handshake
				}, true);
			});
		}
		/// <summary>
		/// Repeat calls do nothing while IsRunning is true; only Goodbye resets it. The static
		/// state is set before the accept thread starts, because that thread reads the serializer
		/// settings and, through PipeName, the Owner.
		/// </summary>
		public static void InitializePipeServer(PipeOwner owner, Version ownerVersion, SynchronizationContext context, JsonSerializerSettings settings)
		{
			if (IsRunning)
				return;
			_serializerSettings = settings;
			Owner = owner;
			OwnerVersion = ownerVersion;
			Context = context;
			_pipeStartThread = new Thread(StartPipeServer);
			_pipeStartThread.IsBackground = true;
			_pipeStartThread.SetApartmentState(ApartmentState.STA);
			_pipeStartThread.Start();
			IsRunning = true;
			QueueHandshake();
		}


		/// <summary>
		/// Waits up to 10 ms for the send lock and releases it at once. A true result means a sync
		/// send or a reply is in progress.
		/// </summary>
		public static bool IsBusy()
		{
			if (!Monitor.TryEnter(_sendPipeDataSyncLockObj, 10))
			{
				return true;
			}
			else
			{
				Monitor.Exit(_sendPipeDataSyncLockObj);
				return false;
			}
		}
		public static bool IsWordAddInRunning() => NativeMethods.FindWindow(null, WAIWINDOWNAME) != IntPtr.Zero;
		/// <summary>
		/// Each queued connection carries one message. A FileStream is built over its handle, one
		/// WordProcessorPipeData is deserialized, and the handlers are raised.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		private static void ReadPipeData()
		{
			while (!_closing)
			{
				try
				{
					if (PendingPipes.TryDequeue(out var currentHandle))
					{
						var pipeHandle = currentHandle;
						int size = 0;
						try
						{
							if (_closing)
								return;


							// This is the marshalled size of the struct, used only as the stream
							// buffer size, not as the message length.
							size = Marshal.SizeOf(typeof(WordProcessorPipeData));
							pipeHandle.FileStream = new FileStream(pipeHandle.FileHandle, FileAccess.ReadWrite, size, true);
							var formatter = new WordAddInBinaryFormatter();
							var pipeData = formatter.Deserialize<WordProcessorPipeData>(pipeHandle.FileStream, _serializerSettings);
							// Unknown marks a batch: Stream holds a serialized list. Each item is
							// raised with a null handle and stream, so its handlers cannot reply,
							// and a batch leaves _canCommunicate unchanged.
							if (pipeData.Message == WordAddInMessage.Unknown)
							{
								using (var memoryStream = new MemoryStream(pipeData.Stream))
								{
									var pipeDataList = formatter.Deserialize<System.Collections.Generic.List<WordProcessorPipeData>>(memoryStream, _serializerSettings);
									pipeDataList.ForEach((pipeDataItem) => OnRevievedPipeData(pipeDataItem, null, null));
								}

								pipeHandle.FileStream.Close();
								pipeHandle.FileHandle.Close();
								continue;
							}
							else
							{
								if (pipeData.Message == WordAddInMessage.Goodbye)
								{
									_canCommunicate = false;
								}
								else
								{
									_canCommunicate = true;
								}
								// The handle and stream are passed on so that a handler can answer
								// through WritePipeData on the same connection.
								OnRevievedPipeData(pipeData, pipeHandle.FileHandle, pipeHandle.FileStream);
								// In asynchronous mode the connection is closed as soon as the
								// handlers return, so any reply must be written inside the
								// handler.
								if (pipeHandle.FileStream.IsAsync)
								{
									pipeHandle.FileStream.Close();
									pipeHandle.FileHandle.Close();
								}
							}
							Telemetry.TrackTrace("ReadPipeData end", SeverityLevel.Verbose);
						}
						catch (Exception ex)
						{
							// Failures during cleanup are ignored so that one bad connection does
							// not stop the loop.
							try
							{
								pipeHandle.FileStream.Close();
								pipeHandle.FileHandle.Close();

							}
							catch { }

							CheckConnectionAfterException();
							Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Cancel, ("Description", "ReadPipeData failed"), ("LastWin32Error", Marshal.GetLastWin32Error()), ("size", size));
						}
					}
				}
				catch (Exception ex2)
				{
					Telemetry.TrackException(ex2, SeverityLevel.Error, ExceptionFlow.Cancel);
				}
				// The reader waits only when the queue is empty. An AutoResetEvent stays signalled
				// after a Set until the next WaitOne, so a handle queued while the reader was busy
				// is not missed.
				if (PendingPipes.Count == 0)
				{
					_pendingPipesResetEvent.WaitOne();
				}
			}
		}
		[HandleProcessCorruptedStateExceptions]
		public static void StartPipeServer()
		{
			try
			{
				_canCommunicate = null;
				_closing = false;
				IntPtr p = IntPtr.Zero;

				// The security attributes are copied into unmanaged memory so that CreateNamedPipe
				// can receive them as a pointer.
				NativeMethods.SECURITY_ATTRIBUTES sa = NativeMethods.CreateLowIntegrityAccess();		
				p = Marshal.AllocHGlobal(sa.nLength);
				Marshal.StructureToPtr(sa, p, false);

				PipeTaskPool.Stop();
				PipeTaskPool.Start(_serializerSettings);
				// The reader starts before the accept loop so that queued connections are consumed
				// as they arrive.
				_readThread = new Thread(ReadPipeData);
				_readThread.IsBackground = true;
				_readThread.SetApartmentState(ApartmentState.STA);
				_readThread.Start();


				uint size = Convert.ToUInt32(Marshal.SizeOf(typeof(WordProcessorPipeData)));
				while (true)
				{
					if (_closing)
						return;

					// Mode 0 is byte mode with blocking waits, and at most 10 instances may exist.
					// Each pass creates a new instance, so the server accepts again while earlier
					// connections are still being read.
					SafeFileHandle pipeHandle = NativeMethods.CreateNamedPipe(
						PipeName,
						DUPLEX | FILE_FLAG_OVERLAPPED,
						0,
						10,
						size,
						size,
						0,
						p);
					// A failed creation ends the accept thread, and no further messages arrive
					// until StartPipeServer runs again.
					if (pipeHandle.IsInvalid)
					{
						Telemetry.TrackTrace("CreateNamedPipe failed", SeverityLevel.Warning,
							("LastWin32Error", Marshal.GetLastWin32Error()));
						return;
					}
					_activePipe = pipeHandle;

					// Wait for the client to connect; if it succeeds, 
					// the function returns a nonzero value. If the function returns zero, GetLastError returns ERROR_PIPE_CONNECTED. 
					if (NativeMethods.ConnectNamedPipe(pipeHandle, IntPtr.Zero) == 0 && Marshal.GetLastWin32Error() != ERROR_PIPE_CONNECTED)
					{
						if (_closing)
						{
							Telemetry.TrackTrace("ClosePipeServer");
						}
						else
						{
							Telemetry.TrackTrace("ConnectNamedPipe failed", SeverityLevel.Warning,
							("LastWin32Error", Marshal.GetLastWin32Error()));
							NativeMethods.DisconnectNamedPipe(_activePipe);
							_activePipe.Dispose();
						}
						return;
					}
					// Checked again after the connect, so a connection made during shutdown is not
					// queued.
					if (_closing)
					{
						Telemetry.TrackTrace("ClosePipeServer");
						return;
					}

					PipeHandle pipe = new PipeHandle();
					pipe.FileHandle = pipeHandle;

					// Only the handle is queued; the reader creates the FileStream.
					PendingPipes.Enqueue(pipe);
					_pendingPipesResetEvent.Set();
				}
			}
			catch (Exception ex)
			{
				CheckConnectionAfterException();
				Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Cancel, ("LastWin32Error", Marshal.GetLastWin32Error()));
			}
		}
		/// <summary>
		/// Despite its name, this method runs synchronously. It opens a new connection, serializes
		/// one message and closes the connection; no reply is read. It returns true only if the
		/// write finished without an exception. The flag only decides whether a failure triggers
		/// the window check.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public static bool SendPipeDataAsync(WordProcessorPipeData pipeData, bool tryReconnectOnError = true)
		{
			if (_canCommunicate == false)
				return false;
			try
			{
				var clientHandle = CreateFile(GENERIC_WRITE | DUPLEX);

				// Both null branches return false; they differ only in whether the peer window is
				// checked.
				if (clientHandle == null && tryReconnectOnError == true)
				{
					CheckConnectionAfterException();
					return  false;
				}
				if (clientHandle == null)
				{
					return false;
				}

				using (clientHandle)
				using (FileStream stream = new FileStream(clientHandle, FileAccess.ReadWrite, Marshal.SizeOf(typeof(WordProcessorPipeData)), true))
				{
					var formatter = new WordAddInBinaryFormatter();
					formatter.Serialize(stream, pipeData, _serializerSettings);
				}
			}
			catch (Exception ex)
			{
				if (tryReconnectOnError == true)
				{
					CheckConnectionAfterException();
				}
				Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Cancel, ("LastWin32Error", Marshal.GetLastWin32Error()));
				return false;
			}
			return true;
		}
		/// <summary>
		/// Polls IsBusy up to tryCounter times with 200 ms sleeps; the default of 10 gives about 2
		/// s. It then calls SendPipeDataSync anyway, which waits another 500 ms for the lock.
		/// </summary>
		public static WordProcessorPipeData TrySendPipeDataSync(WordProcessorPipeData pipeData, int tryCounter = 10)
		{
			while (IsBusy() && tryCounter > 0)
			{
				Thread.Sleep(200);
				Telemetry.TrackTrace("WordProcessorPipeServer.IsBusy Wait", SeverityLevel.Verbose, ("tryCounter", tryCounter));
				tryCounter--;
			}
			return SendPipeDataSync(pipeData);
		}
		/// <summary>
		/// This is a request and response on one connection. Any failure returns a default struct,
		/// which callers cannot tell apart from a reply whose fields are all default.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public static WordProcessorPipeData SendPipeDataSync(WordProcessorPipeData pipeData)
		{
			if (_canCommunicate == false)
				return default;

			if (!Monitor.TryEnter(_sendPipeDataSyncLockObj, 500))
			{
				Telemetry.TrackTrace("WordProcessorPipeServer.IsBusy Cancel", SeverityLevel.Warning, ("PipData.Message", pipeData.Message.ToString()));
				return default;
			}

			try
			{
				var clientHandle = CreateFile(FILE_SHARE_DELETE | FILE_SHARE_READ | FILE_SHARE_WRITE);
				if (clientHandle == null)
				{
					CheckConnectionAfterException();
					return default;
				}
				WordProcessorPipeData returnData = new WordProcessorPipeData();

				using (FileStream stream = new FileStream(clientHandle, FileAccess.ReadWrite, Marshal.SizeOf(typeof(WordProcessorPipeData)), false))
				{
					var formatter = new WordAddInBinaryFormatter();
					formatter.Serialize(stream, pipeData, _serializerSettings);
					NativeMethods.ConnectNamedPipe(clientHandle, IntPtr.Zero);

					// Blocks until the peer writes its reply, normally through WritePipeData
					// inside its handler.
					returnData = formatter.Deserialize<WordProcessorPipeData>(stream, _serializerSettings);
				}

				Telemetry.TrackTrace("SendPipeDateSync - Success", SeverityLevel.Verbose, ("pipeData.Message", pipeData.Message));

				return returnData;
			}
			catch (Exception ex)
			{
				CheckConnectionAfterException();
				Telemetry.TrackTrace(ex.Message, SeverityLevel.Verbose);
				return default;
			}
			finally
			{
				// Reached only after TryEnter succeeded, so the release always matches an acquire.
				Monitor.Exit(_sendPipeDataSyncLockObj);
			}
		}
		/// <summary>
		/// Writes the reply for a received message and then closes both the handle and the stream,
		/// so the caller must not use them afterwards. The send lock makes this wait for any
		/// SendPipeDataSync running in this process.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		public static void WritePipeData(WordProcessorPipeData pipeData, SafeFileHandle pipeHandle, FileStream stream)
		{
			if (_canCommunicate == false)
				return;
			lock (_sendPipeDataSyncLockObj)
			{
				try
				{
					Telemetry.TrackTrace("Send pipe data", SeverityLevel.Verbose, ("Message", pipeData.Message));
					var formatter = new WordAddInBinaryFormatter();
					formatter.Serialize(stream, pipeData, _serializerSettings);
					pipeHandle.Close();
					stream.Close();
				}
				catch (Exception ex)
				{
					CheckConnectionAfterException();
					Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Cancel, ("Message", pipeData.Message), ("LastWin32Error", Marshal.GetLastWin32Error()));
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Stream carries the serialized list for batch messages, which use Message Unknown.
	/// </summary>
	[Serializable]
	public struct WordProcessorPipeData
	{
		#region Fields
		public string Argument;
		public string AdditionalArguments;
		public WordAddInMessage Message;
		public string ProjectConnectionString;
		public byte[] Stream;
		#endregion

		#region Methods

		/// <summary>
		/// Stream is never printed, and empty strings are skipped. For example, Handshake with
		/// Argument "x" gives two lines: "Message: Handshake" and "Argument: x".
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			stringBuilder.AppendLine($"Message: {Message}");
			if (!string.IsNullOrEmpty(Argument))
			{
				stringBuilder.AppendLine($"Argument: {Argument}");
			}
			if (!string.IsNullOrEmpty(AdditionalArguments))
			{
				stringBuilder.AppendLine($"AdditionalArguments: {AdditionalArguments}");
			}
			if (!string.IsNullOrEmpty(ProjectConnectionString))
			{
				stringBuilder.AppendLine($"ProjectConnectionString: {ProjectConnectionString}");
			}

			return stringBuilder.ToString();
		}
		#endregion
	}
}
