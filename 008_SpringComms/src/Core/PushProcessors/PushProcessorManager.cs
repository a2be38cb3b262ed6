/*
 * Turns encrypted JSON push strings into typed objects and delivers them to registered processors
 * on the thread that calls ProcessPump. PushRequestString decrypts the envelope's Res field, picks
 * the processor registered under the Hdr text, deserialises to its DataSerialzeType and queues the
 * pair. ProcessPump drains that queue under QueueLock and dispatches outside it. HashRijndael must
 * be set before any push is accepted.
 */
using Newtonsoft.Json;
using Spring.Comms.Utils;
using System;
using System.Collections.Generic;

namespace Spring.Comms.Core.PushProcessors
{
    public struct PushProcessorAndObjectPair
    {
        public BasePushProcessor PushProcessor;
        public object ObjectData;
    }

    public class PushProcessorManager
    {
        public object QueueLock = new object();
        public bool ProcessingLock = false;
        internal System.Security.Cryptography.RijndaelManaged HashRijndael;
        internal byte[] HashRijndaelKey;
        private Queue<PushProcessorAndObjectPair> RecievedPush = new Queue<PushProcessorAndObjectPair>();
        private Queue<PushProcessorAndObjectPair> ProcessingPush = new Queue<PushProcessorAndObjectPair>();
        private Dictionary<string, BasePushProcessor> InstanceCreators = new Dictionary<string, BasePushProcessor>();

        /// <summary>
        /// Keys by the simple type name of T, which must equal the Hdr field of incoming pushes; a
        /// repeat registration under that name keeps the first processor.
        /// </summary>
        public void RegisterPushProcessor<T>(BasePushProcessor inBasePushProcessor)
        {
            Type ObjType = typeof(T);
            string typeName = ObjType.Name;
            if (this.InstanceCreators.ContainsKey(typeName))
            {
                return;
            }
            this.InstanceCreators[typeName] = inBasePushProcessor;
        }

        public void PushRequestString(string inPushString)
        {
            if (this.HashRijndael == null)
            {
                return;
            }

            // Spins while ProcessPump is moving items between queues, then takes QueueLock so
            // enqueueing never interleaves with the drain.
            while (ProcessingLock) { }
            lock (QueueLock)
            {
                try
                {
                    PushResponse push = JsonConvert.DeserializeObject<PushResponse>(inPushString);
                    // Maps '.' back to '/' and '@' back to '+', so Hdr is compared to registered
                    // names after this mapping.
                    push.Res = push.Res.Replace(".", "/");
                    push.Res = push.Res.Replace("@", "+");
                    push.Hdr = push.Hdr.Replace(".", "/");
                    push.Hdr = push.Hdr.Replace("@", "+");

                    string payload = push.Res;
                    string header = push.Hdr;
                    payload = StringCipher.Decrypt(payload, this.HashRijndael, ref this.HashRijndaelKey);
                    payload = payload.Replace("\0", "");
                    // An unknown header throws KeyNotFoundException, which the empty catch
                    // absorbs, so the push is dropped without notice.
                    BasePushProcessor BaseData = this.InstanceCreators[header];
                    object Data = JsonConvert.DeserializeObject(payload, BaseData.DataSerialzeType, new JsonSerializerSettings
                    {
                        Error = (sender, args) =>
                        {
                            // Turns any serializer error into an exception, so a malformed payload
                            // ends in the catch below and nothing is queued.
                            throw new Exception();
                        }
                    });
                    this.RecievedPush.Enqueue(new PushProcessorAndObjectPair()
                    {
                        PushProcessor = BaseData,
                        ObjectData = Data
                    });
                }
                catch (Exception)
                {
                }
            }
        }

        public void ProcessPump()
        {
            ProcessingLock = true;
            lock (QueueLock)
            {
                while (RecievedPush.Count != 0)
                {

                    ProcessingPush.Enqueue(RecievedPush.Dequeue());
                }
            }
            ProcessingLock = false;

            while (ProcessingPush.Count != 0)
            {
                PushProcessorAndObjectPair push = ProcessingPush.Dequeue();
                push.PushProcessor.OnHandlePush(push.ObjectData);
            }
        }
    }
}
