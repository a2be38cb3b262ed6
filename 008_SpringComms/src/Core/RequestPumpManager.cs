/*
 * Queues RequestProcessed callbacks with their argument from any thread and runs them later, in
 * arrival order, on the thread that calls ProcessPump. AddEventToCall waits while ProcessingLock
 * is set and enqueues under QueueLock. ProcessPump moves everything into ProcessingProcessors
 * under that lock, clears the flag, then invokes each callback outside the lock. Callbacks can
 * therefore queue more work, which runs on the next pump.
 */
using System.Collections.Generic;

namespace Spring.Comms.Core
{
    /// <summary>
    /// Holds one deferred call: the delegate and the object it will receive.
    /// </summary>
    public struct RequestProcessorAndObjectPair
    {
        public RequestProcessed Request;
        public object ObjectData;
    }

    public class RequestPumpManager
    {
        public object QueueLock = new object();
        public bool ProcessingLock = false;
        public Queue<RequestProcessorAndObjectPair> RecievedProcessors = new Queue<RequestProcessorAndObjectPair>();
        public Queue<RequestProcessorAndObjectPair> ProcessingProcessors = new Queue<RequestProcessorAndObjectPair>();

        public void AddEventToCall(RequestProcessed requestToProcessor, object toPassBack)
        {
            while (ProcessingLock) { }
            lock (QueueLock)
            {
                RecievedProcessors.Enqueue(new RequestProcessorAndObjectPair()
                {
                    Request = requestToProcessor,
                    ObjectData = toPassBack
                });
            }
        }

        public void ProcessPump()
        {
            ProcessingLock = true;
            lock (QueueLock)
            {
                while (RecievedProcessors.Count != 0)
                {

                    ProcessingProcessors.Enqueue(RecievedProcessors.Dequeue());
                }
            }
            ProcessingLock = false;

            while (ProcessingProcessors.Count != 0)
            {
                RequestProcessorAndObjectPair requestProcessorAndObjectPair = ProcessingProcessors.Dequeue();
                requestProcessorAndObjectPair.Request(requestProcessorAndObjectPair.ObjectData);
            }
        }
    }
}
