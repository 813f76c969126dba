/*
 * Queues objects to be sent over a named pipe, turning each into JSON text wrapped as one
 * BinaryFormatter string record, and resolves serialized type names, nested generic names
 * included, against assemblies already loaded into the AppDomain. Callers of
 * PipeTaskPool.QueuePipeData serialize their object with WordAddInBinaryFormatter, wrap the bytes
 * with the message, connection string and a type name in a WordProcessorPipeData, and push it onto
 * a concurrent queue. One worker thread created by Start waits on an AutoResetEvent, lets bursts
 * settle, takes up to ten items or about 2 MiB, and serializes that list into one outer message
 * for WordProcessorPipeServer.SendPipeDataAsync. Items queued before Start wait until it creates
 * the worker, and Start also sets the shared JSON settings used by the worker and the shorter
 * overloads.
 */
using Newtonsoft.Json;
using ZenlaNia.ApplicationInsights;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;

namespace ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe
{
    /// <summary>
    /// Resolves type names only among assemblies already loaded in the current AppDomain; it never
    /// loads an assembly itself.
    /// </summary>
    public class GarvetroSerializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Generic names such as System.Collections.Generic.List`1[[Foo.Bar, FooAsm]] are split
            // on '['. Each definition segment starts a new entry, and each argument segment is
            // added to the most recent entry, so the arguments of a nested generic attach to the
            // inner definition.
            if (typeName.Contains("`") && typeName.Contains("[["))
            {
                Type genericType = null;
                var types = new List<KeyValuePair<Type, List<Type>>>();
                foreach (var segment in typeName.Split(new char[] { '[' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (segment.Contains("Generic"))
                    {
                        // The recursive call uses the outer assemblyName. The segment holds no
                        // "[[", so it falls through to the lookup by short assembly name.
                        genericType = this.BindToType(assemblyName, segment);
                        types.Add(new KeyValuePair<Type, List<Type>>(genericType, new List<Type>()));
                    }
                    else if (segment.StartsWith("ZenlaNia.Collections"))
                    {
                        // Definitions from this namespace are looked up in the loaded assembly
                        // whose short name is "ZenlaNia".
                        genericType = this.BindToType("ZenlaNia", segment);
                        types.Add(new KeyValuePair<Type, List<Type>>(genericType, new List<Type>()));
                    }
                    else
                    {

                        // For the segment "Foo.Bar, FooAsm, Culture=neutral]]", the text after the
                        // first comma is cut at ']' and trimmed, then cut at the next comma, which
                        // gives "FooAsm". The type name is the text before the first comma,
                        // "Foo.Bar".
                        string generic_param_type_assembly = segment.Substring(segment.IndexOf(',') + 1);
                        generic_param_type_assembly = generic_param_type_assembly.Remove(generic_param_type_assembly.IndexOf(']')).Trim();
                        if (generic_param_type_assembly.IndexOf(",") != -1)
                        {
                            generic_param_type_assembly = generic_param_type_assembly.Remove(generic_param_type_assembly.IndexOf(","));
                        }
                        string generic_param_type_name = segment.Remove(segment.IndexOf(','));

                        types[types.Count - 1].Value.Add(this.BindToType(generic_param_type_assembly, generic_param_type_name));
                    }
                }

                if (types.Count > 0)
                {
                    var list = types.Select(p => p.Key).ToList();
                    // Builds types from the innermost entry outward. Dictionary`2[[System.String,
                    // mscorlib],[System.Collections.Generic.List`1[[Foo.Bar, FooAsm]], mscorlib]]
                    // gives the entries Dictionary`2:[String] and List`1:[Foo.Bar]. Index 1 builds
                    // List<Foo.Bar> and appends it to index 0, which then yields
                    // Dictionary<String, List<Foo.Bar>> and returns it.
                    for (int i = types.Count - 1; i >= 0; i--)
                    {
                        genericType = list[i];
                        var type_list = types[i].Value;
                        Type t = genericType.MakeGenericType(type_list.ToArray());
                        if (i > 0)
                        {
                            types[i - 1].Value.Add(t);
                        }
                        if (i == 0)
                        {
                            return t;
                        }
                    }
                }
            }

            // Matches on the text before the first comma. The first loaded assembly with that
            // short name decides the result, even when its GetType returns null, and null is
            // returned when no loaded assembly matches.
            string assemblyShortName = assemblyName.Split(',')[0];

            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.FullName.Split(',')[0] == assemblyShortName)
                {
                    return a.GetType(typeName);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Writes JSON text through BinaryFormatter as a single string. Reading does not use
    /// BinaryFormatter: it parses that string record by hand and then deserializes the JSON with
    /// the caller's settings.
    /// </summary>
    public class WordAddInBinaryFormatter
    {
        private IFormatter _formatter;

        public WordAddInBinaryFormatter()
        {
            _formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        }

        public void Serialize(Stream stream, object graph, JsonSerializerSettings settings)
        {
            var jsonString = JsonConvert.SerializeObject(graph, settings);
            // The whole graph reaches BinaryFormatter as one string, so the stream holds exactly
            // one string record, which is the layout ReadStringRecord expects.
            _formatter.Serialize(stream, jsonString);
        }

        public T Deserialize<T>(Stream stream, JsonSerializerSettings settings)
        {
            var protoString = ReadStringRecord(stream);
            var type = JsonConvert.DeserializeObject<T>(protoString, settings);
            return type;
        }

        public object Deserialize(Stream stream, Type type, JsonSerializerSettings settings)
        {
            var protoString = ReadStringRecord(stream);
            var type2 = JsonConvert.DeserializeObject(protoString, type, settings);
            return type2;
        }

        /// <summary>
        /// Expects a header byte 0, then four Int32 fields that are skipped, then a byte 6
        /// introducing the string, its Int32 id, the length-prefixed UTF-8 text that
        /// BinaryReader.ReadString reads, and a closing byte 11. Any other marker throws
        /// SerializationException.
        /// </summary>
        private static string ReadStringRecord(Stream stream)
        {
            try
            {
                // leaveOpen is true, so disposing the reader leaves the caller's stream open.
                using (var reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false), true))
                {
                    if (reader.ReadByte() != 0)
                        throw new SerializationException("Unexpected stream header.");
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    if (reader.ReadByte() != 6)
                        throw new SerializationException("Stream does not contain a string.");
                    reader.ReadInt32();
                    var value = reader.ReadString();
                    if (reader.ReadByte() != 11)
                        throw new SerializationException("Unexpected end of message.");
                    return value;
                }
            }
            catch (EndOfStreamException ex)
            {
                // Truncated input is reported as SerializationException, with the original
                // exception kept as the inner exception.
                throw new SerializationException("End of stream reached before parsing was completed.", ex);
            }
        }
    }

    /// <summary>
    /// All state is static, so there is one pair of queues and one worker per AppDomain.
    /// </summary>
    public static class PipeTaskPool
    {

        /// <summary>
        /// Maximum queue count
        /// </summary>
        const int MAXQUEUECOUNT = 10;
        /// <summary>
        /// Maximum of data to read at once
        /// </summary>
        const int MAXQUEUESIZE = 1024 * 1024 * 2;
        /// <summary>
        /// Check if worker should stop process
        /// </summary>
        private static bool _stopWorking;
        /// <summary>
        /// Holds a reference to the running worker thread
        /// </summary>
        static Thread _worker;

        /// <summary>
        /// Only the worker thread touches this queue, so a plain Queue is used. It holds one batch
        /// between the two draining loops.
        /// </summary>
        static Queue<WordProcessorPipeData> _executingPipeDataQueue = new Queue<WordProcessorPipeData>();
        /// <summary>
        /// Filled by QueuePipeData from any thread and emptied only by the worker.
        /// </summary>
        static System.Collections.Concurrent.ConcurrentQueue<WordProcessorPipeData> _incomingPipeDataQueue = new System.Collections.Concurrent.ConcurrentQueue<WordProcessorPipeData>();
        /// <summary>
        /// Set on every enqueue and by Stop. It resets automatically, so each wait consumes one
        /// signal.
        /// </summary>
        static AutoResetEvent _workerResetEvent = new AutoResetEvent(false);
        public static JsonSerializerSettings _serializerSettings;
        #region Private  Methods 

        /// <summary>
        /// Waits for queued data, collects a batch, sends it as one pipe message and then loops
        /// for the next batch.
        /// </summary>
        private static void ObserveIncomingPipeData()
        {
            while (true)
            {
                try
                {
                    // The worker blocks only when nothing is pending. Items left over from a
                    // capped batch are taken right away on the next pass.
                    if (_incomingPipeDataQueue.Count == 0)
                        //Wait until new event is added
                        _workerResetEvent.WaitOne();
                    //Worker should be stopped
                    if (_stopWorking)
                        return;
                    //First wait to collect nasty tasks 
                    int lastCount = 0;
                    // Each pass waits up to 200 ms, returning early when another item signals, and
                    // the loop repeats until a pass sees no change in the count. A burst of
                    // enqueues therefore goes out as one batch, while items that keep arriving
                    // keep delaying the send.
                    do
                    {
                        lastCount = _incomingPipeDataQueue.Count;
                        //Give new task a little bit time
                        _workerResetEvent.WaitOne(200);
                    } while (lastCount != _incomingPipeDataQueue.Count);

                    // The size check runs after an item is added, so a batch can pass 2 MiB by one
                    // item: with 1.5 MiB items, the second raises the total to 3 MiB and the batch
                    // stops at two. With the count cap, 25 queued items go out as batches of 10,
                    // 10 and 5.
                    var datasize = 0;
                    //Move elements to farther precessing
                    while (_incomingPipeDataQueue.Any())
                    {
                        WordProcessorPipeData CurrentTask;
                        // Only this thread dequeues, so after Any() the TryDequeue cannot come
                        // back empty.
                        _incomingPipeDataQueue.TryDequeue(out CurrentTask);
                        _executingPipeDataQueue.Enqueue(CurrentTask);

                        // Count read data to prevent out of memory execptions.
                        datasize += CurrentTask.Stream.Length;

                        // To avoid out of memory, we limit count or
                        if (_executingPipeDataQueue.Count >= MAXQUEUECOUNT)
                            break;
                        // Size
                        if (datasize > MAXQUEUESIZE)
                            break;
                    }

                    var dataToSend = new List<WordProcessorPipeData>();

                    while (_executingPipeDataQueue.Any())
                    {
                        dataToSend.Add(_executingPipeDataQueue.Dequeue());
                    }
                    // The batch list becomes one outer message. Its Stream is the encoded list and
                    // its Argument is built from the items' Message values.
                    using (var ms = new System.IO.MemoryStream())
                    {
                        var formatter = new WordAddInBinaryFormatter();
                        formatter.Serialize(ms, dataToSend, _serializerSettings);

                        var title = dataToSend.Select(item => item.Message.ToString()).ToString("|");
                        var msg = new WordProcessorPipeData()
                        {
                            Argument = title,
                            Stream = ms.ToArray(),
                        };

                        Telemetry.TrackTrace($"SendPipeDataAsync: {dataToSend.Count} Messages");
                        WordProcessorPipeServer.SendPipeDataAsync(msg, true);
                    }


                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop goes on to the next wait, so one failing
                    // batch does not end the worker.
                    Telemetry.TrackException(ex);
                }
            }
        }
        /// <summary>
        /// The item is enqueued before Set so the woken worker finds it.
        /// </summary>
        private static void QueuePipeData(WordProcessorPipeData callback)
        {
            _incomingPipeDataQueue.Enqueue(callback);
            _workerResetEvent.Set();
        }

        #endregion
        /// <summary>
        ///	Queues an object to be sent through the pipe
        /// </summary>
        public static void QueuePipeData(WordAddInMessage msg, object objectToSend, WordAddInBinaryFormatter formatter)
        {
            // Forwards with no connection string and no additional arguments.
            PipeTaskPool.QueuePipeData(msg, null, objectToSend, formatter, (string)null);
        }

        public static void QueuePipeData(WordAddInMessage msg, string projectConnectionString, object objectToSend, WordAddInBinaryFormatter formatter, string additionalArguments = null)
        {
            // Uses the shared settings that Start stored.
            PipeTaskPool.QueuePipeData(msg, projectConnectionString, objectToSend, formatter, _serializerSettings, additionalArguments);
        } 
        public static void QueuePipeData(WordAddInMessage msg, string projectConnectionString, object objectToSend, WordAddInBinaryFormatter formatter, JsonSerializerSettings settings, string additionalArguments = null)
        {
            // The object is serialized now, on the caller's thread, so later changes to it are not
            // sent.
            using (var ms = new System.IO.MemoryStream())
            {
                formatter.Serialize(ms, objectToSend, settings);
                Type type = objectToSend.GetType();
                // For a generic object, the first type argument's full name is sent:
                // List<WordField> gives WordField's full name. objectToSend must not be null,
                // because GetType is called on it.
                if (type.IsGenericType)
                {
                    type = type.GenericTypeArguments.First();
                }
                var data = new WordProcessorPipeData()
                {
                    Argument = type.FullName,
                    AdditionalArguments = additionalArguments,
                    Message = msg,
                    ProjectConnectionString = projectConnectionString,
                    Stream = ms.ToArray(),
                };
                PipeTaskPool.QueuePipeData(data);
            }
        }

        #region Internal Methods 


        internal static void Start(JsonSerializerSettings settings)
        {
            // The settings are stored before the thread starts so the worker sees them. The stop
            // flag is cleared so that a worker started after Stop keeps running.
            _serializerSettings = settings;
            _stopWorking = false;
            _worker = new Thread(ObserveIncomingPipeData);
            _worker.Name = "PipeTaskPoolWorkerThread";
            _worker.Start();
        }
        internal static void Stop()
        {
            if (_worker == null)
                return;
            try
            {
                // The flag and the signal let a worker blocked in its first wait return at the
                // flag check. A worker inside the settle loop does not check the flag there. Any
                // exception from these calls is ignored.
                _stopWorking = true;
                _workerResetEvent.Set();
                _worker.Abort();
            }
            catch
            {
            }
        }

        #endregion
    }

}
