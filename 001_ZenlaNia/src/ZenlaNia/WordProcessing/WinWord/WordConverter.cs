using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Resources;
using Microsoft.Office.Interop.Word;
using System.Threading;

namespace ZenlaNia.WordProcessing.WinWord
{
	public static class WordConverter
	{
		/// <summary>
		/// Returns the opened document. Without a progress-reporting worker it calls Documents.Open
		/// directly; otherwise it runs the call inside a ProgressChanged handler, polls a shared
		/// flag, and rethrows any failure on the calling thread. Parameters left at their null
		/// default are passed to Word as null, so callers pass Missing.Value explicitly where Word
		/// should use its own default.
		/// </summary>
		public static object OpenDocument
		(
			dynamic documents,
			BackgroundWorker worker,
			object FileName,
			object ConfirmConversions = null,
			object ReadOnly = null,
			object AddToRecentFiles = null,
			object PasswordDocument = null,
			object PasswordTemplate = null,
			object Revert = null,
			object WritePasswordDocument = null,
			object WritePasswordTemplate = null,
			object Format = null
		)
		{
			// A worker with WorkerReportsProgress false would throw from ReportProgress, so that
			// case takes the direct path.
			if (worker == null || worker.WorkerReportsProgress == false)
			{
				return documents.Open(FileName, ConfirmConversions, ReadOnly, AddToRecentFiles, PasswordDocument, PasswordTemplate, Revert, WritePasswordDocument, WritePasswordTemplate, Format);
			}
			else
			{
				// These locals are captured by the handler below and read by this thread after the
				// wait loop, which is how the handler's result and error travel back.
				var complete = false;
				object document = null;
				Exception progressException = null;

				ProgressChangedEventHandler progressChanged = (sender, e) =>
				{
					try
					{
						// The message filter is registered only for the length of the Open call,
						// and the register result is only traced, not checked.
						var registerResult = WinWordMessageFilter.Register();
						Telemetry.TrackTrace("WordDocument Open", "WinWordMessageFilter.Register", registerResult, ApplicationInsights.SeverityLevel.Verbose);
						document = documents.Open(FileName, ConfirmConversions, ReadOnly, AddToRecentFiles, PasswordDocument, PasswordTemplate, Revert, WritePasswordDocument, WritePasswordTemplate, Format);
					}
					catch (Exception ex)
					{
						Telemetry.Error(ex, null, ex.Message);
						// The exception is stored rather than thrown, because it would otherwise
						// be raised on the thread that runs the handler instead of reaching this
						// method's caller.
						progressException = ex;
					}
					finally
					{
						WinWordMessageFilter.Revoke();
						// Set in finally so the wait loop below ends even when Open throws.
						complete = true;
					}
				};

				try
				{
					worker.ProgressChanged += progressChanged;
					// Raises ProgressChanged through the worker, which runs the handler above; the
					// value -1 is only a trigger here and carries no progress meaning.
					worker.ReportProgress(-1);

					// Busy-waits in 100 ms steps until the handler sets complete; there is no
					// timeout.
					while (!complete)
					{
						Thread.Sleep(100);
					}

					// Wraps the stored exception with the same message, keeping the original as
					// InnerException.
					if (progressException != null)
						throw new Exception(progressException.Message, progressException);
				}
				finally
				{
					// Unsubscribing in finally keeps a later ReportProgress call from running this
					// Open again.
					worker.ProgressChanged -= progressChanged;
				}

				return document;
			}
		}

		/// <summary>
		/// Same dispatch pattern as OpenDocument, but for document.SaveAs, with no return value;
		/// callers rely on it returning only after the save has finished or throwing if it failed.
		/// </summary>
		public static void SaveDocument
		(
			dynamic document,
			BackgroundWorker worker,
			object FileName = null,
			object FileFormat = null,
			object LockComments = null,
			object Password = null,
			object AddToRecentFiles = null,
			object WritePassword = null,
			object ReadOnlyRecommended = null,
			object EmbedTrueTypeFonts = null,
			object SaveNativePictureFormat = null,
			object SaveFormsData = null,
			object SaveAsAOCELetter = null
		)
		{
			if (worker == null || worker.WorkerReportsProgress == false)
			{
				document.SaveAs(FileName, FileFormat, LockComments, Password, AddToRecentFiles, WritePassword, ReadOnlyRecommended, EmbedTrueTypeFonts, SaveNativePictureFormat, SaveFormsData, SaveAsAOCELetter);
			}
			else
			{
				var complete = false;
				Exception progressException = null;

				ProgressChangedEventHandler progressChanged = (sender, e) =>
				{
					try
					{
						var registerResult = WinWordMessageFilter.Register();
						Telemetry.TrackTrace("Result of WordDocument.SaveDocument", "WinWordMessageFilter.Register", registerResult, ApplicationInsights.SeverityLevel.Verbose);
						document.SaveAs(FileName, FileFormat, LockComments, Password, AddToRecentFiles, WritePassword, ReadOnlyRecommended, EmbedTrueTypeFonts, SaveNativePictureFormat, SaveFormsData, SaveAsAOCELetter);
					}
					catch (Exception ex)
					{
						Telemetry.Error(ex, null, ex.Message);
						progressException = ex;
					}
					finally
					{
						WinWordMessageFilter.Revoke();
						complete = true;
					}
				};

				try
				{
					worker.ProgressChanged += progressChanged;
					worker.ReportProgress(-1);

					while (!complete)
					{
						Thread.Sleep(100);
					}

					if (progressException != null)
						throw new Exception(progressException.Message, progressException);
				}
				finally
				{
					worker.ProgressChanged -= progressChanged;
				}
			}
		}

		/// <summary>
		/// Saves an RTF file as a .doc through Word. If visible is true, the saved file is reopened
		/// and Word is left showing; otherwise the Word instance is quit whether or not it was
		/// already running.
		/// </summary>
		public static void ToDoc(FileInfo rtfFileInfo, string docFileName, bool useRunningWordInstance, bool visible, BackgroundWorker backgroundWorker)
		{
			// The source and target file checks run before any Word instance is obtained.
			rtfFileInfo.TryRead();
			new FileInfo(docFileName).TryWrite();

			object missing = System.Reflection.Missing.Value;
			// Despite its name, this false value is passed as ConfirmConversions and
			// AddToRecentFiles, not as a visibility flag.
			object visibleOpen = false;
			object sourceDocument = rtfFileInfo.FullName;
			object targetDocument = docFileName;
			object @default = WdSaveFormat.wdFormatDocument;
			dynamic application = null;
			try
			{
				if (useRunningWordInstance)
				{
					application = WordApplication.GetRunningApplication();
				}

				// A new instance is started when reuse is off or no running instance was returned.
				if (application == null)
				{
					application = WordApplication.Start(false);
				}

				// Positional order here is FileName, ConfirmConversions=false, ReadOnly=Missing,
				// AddToRecentFiles=false, then six Missing values ending with Format.
				var document = OpenDocument(application.Documents, backgroundWorker, sourceDocument, visibleOpen, missing, visibleOpen, missing, missing, missing, missing, missing, missing);

				SaveDocument(document, backgroundWorker, FileName: targetDocument, FileFormat: @default, LockComments: missing, Password: missing, AddToRecentFiles: visibleOpen, WritePassword: missing, ReadOnlyRecommended: missing, EmbedTrueTypeFonts: missing, SaveNativePictureFormat: missing, SaveFormsData: missing, SaveAsAOCELetter: missing);

				// Closes without saving changes, because the converted copy was already written by
				// SaveDocument.
				document.Close(false);

				if (visible)
				{
					// A ref local to targetDocument lets the by-ref Open overload be called
					// directly, bypassing the worker dispatch in OpenDocument.
					ref var vt = ref targetDocument;
					application.Documents.Open(ref vt, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
				}
			}
			catch (Exception ex)
			{
				Telemetry.Warning(ex, string.Empty, ex.Message);

				if (application != null)
				{
					// Quitting here and clearing the reference stops the finally block from
					// touching the same instance a second time.
					WordApplication.Quit(application, false);
					application = null;
				}
				throw;
			}
			finally
			{
				if (application != null)
				{
					// On success with visible set, Word is shown with screen updating on so the
					// reopened document stays with the user.
					if (visible)
					{
						application.Visible = true;
						application.ScreenUpdating = true;
					}
					else
					{
						WordApplication.Quit(application, false);
					}
				}
			}
		}

		public static void ToDocX(FileInfo rtfFileInfo, string docXFileName, bool useRunningWordInstance, bool visible, BackgroundWorker backgroundWorker)
		{
			rtfFileInfo.TryRead();
			new FileInfo(docXFileName).TryWrite();

			object missing = System.Reflection.Missing.Value;
			object visibleOpen = false;
			object sourceDocument = rtfFileInfo.FullName;
			object targetDocument = docXFileName;
			object @default = (int)WdSaveFormat.wdFormatDocumentDefault;
			dynamic application = null;
			try
			{
				if (useRunningWordInstance)
				{
					application = WordApplication.GetRunningApplication();
					Telemetry.Verbose(string.Empty, "ConvertToDocX", "GetRunningApplication");
				}

				if (application == null)
				{
					application = WordApplication.Start(false);
					Telemetry.Verbose(string.Empty, "ConvertToDocX", "WordApplication.Start");
				}

				var document = WordConverter.OpenDocument
				(
					application.Documents,
					backgroundWorker,
					sourceDocument,
					visibleOpen,
					missing,
					visibleOpen,
					missing,
					missing,
					missing,
					missing,
					missing,
					missing
				);
				Telemetry.Verbose(string.Empty, "ConvertToDocX", "application.Documents.Open");

				WordConverter.SaveDocument(document, backgroundWorker, FileName: targetDocument, FileFormat: @default, LockComments: missing, Password: missing, AddToRecentFiles: visibleOpen, WritePassword: missing, ReadOnlyRecommended: missing, EmbedTrueTypeFonts: missing, SaveNativePictureFormat: missing, SaveFormsData: missing, SaveAsAOCELetter: missing);
				Telemetry.Verbose(string.Empty, "ConvertToDocX", "document.SaveAs");

				document.Close(false);
				Telemetry.Verbose(string.Empty, "ConvertToDocX", "document.Close");

				if (visible)
				{
					ref var vt = ref targetDocument;
					application.Documents.Open(ref vt, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
					Telemetry.Verbose(string.Empty, "ConvertToDocX", "application.Documents.Open");
				}

				Telemetry.Verbose(string.Empty, "ConvertToDocX", "finish");
			}
			catch
			{
				if (application != null)
				{
					WordApplication.Quit(application, false);
					application = null;
				}
				throw;
			}
			finally
			{
				if (application != null)
				{
					if (visible)
					{
						application.Visible = true;
						application.ScreenUpdating = true;
					}
					else
					{
						WordApplication.Quit(application, false);
					}
				}
			}
		}

		/// <summary>
		/// Saves a Word document as RTF in a freshly started, hidden Word instance that is always
		/// quit afterwards. Errors propagate to the caller after that quit.
		/// </summary>
		public static void ToRtf(string docFileName, string rtfFileName, BackgroundWorker backgroundWorker)
		{
			new FileInfo(docFileName).TryRead();
			new FileInfo(rtfFileName).TryWrite();

			object missing = System.Reflection.Missing.Value;
			object visibleOpen = true;
			object visibleClose = false;
			object sourceDocument = docFileName;
			dynamic application = null;
			try
			{
				application = WordApplication.Start(false);
				Telemetry.Verbose(string.Empty, "ConvertToRtf", "WordApplication.Start");
				// Opens with ConfirmConversions=false, ReadOnly=true and AddToRecentFiles=false,
				// so the source file is not modified.
				var document = OpenDocument(application.Documents, backgroundWorker, sourceDocument, visibleClose, visibleOpen, visibleClose, missing, missing, missing, missing, missing, missing);
				Telemetry.Verbose(string.Empty, "ConvertToRtf", "application.Documents.Open");

				object fileName = rtfFileName;
				object fileFormat = WdSaveFormat.wdFormatRTF;
				SaveDocument(document, backgroundWorker, fileName, fileFormat, missing, missing, visibleClose, missing, missing, missing, missing, missing, missing);
				Telemetry.Verbose(string.Empty, "ConvertToRtf", "document.SaveAs");

				document.Close(visibleClose);
				Telemetry.Verbose(string.Empty, "ConvertToRtf", "document.Close");
				// A failure to release the COM reference is logged and swallowed, because the
				// conversion itself has already succeeded at this point.
				try
				{
					Marshal.ReleaseComObject(document);
					document = null;
				}
				catch (Exception ex)
				{
					Telemetry.Error(ex, null, ex.Message);
				}
				fileName = null;
				fileFormat = null;
			}
			finally
			{
				if (application != null)
				{
					WordApplication.Quit(application, false);
					application = null;
				}
			}
		}
	}
}
