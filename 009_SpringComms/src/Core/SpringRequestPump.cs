/*
 * Lets any thread queue a callback with its argument, and runs the queued callbacks on whichever
 * thread calls ProcessPump. AddEventToCall yields until ProcessingLock is clear, then enqueues
 * under QueueLock. ProcessPump moves everything pending into ProcessingProcessors under the same
 * lock, then invokes each callback in arrival order after releasing the lock.
 */
using System.Collections.Generic;
using System.Threading;


using Newtonsoft.Json;


using Spring.Comms.Response;
using Spring.Comms.Core;
using Spring.Comms.Interface;

namespace Spring.Comms.Core
{
    public delegate void RequestProcessed(object inObject);
    public class RequestPumpManager
    {
        public object QueueLock = new object();

        public volatile bool ProcessingLock = false;
        
        public void AddEventToCall(RequestProcessed requestToProcessor,object toPassBack)
        {
            do
            {
                Thread.Sleep(0);
            }
            while (ProcessingLock);

            lock (QueueLock)
            {
                RecievedProcessors.Enqueue(new RequestProcessorAndObjectPair() { Request = requestToProcessor, ObjectData = toPassBack });
            }
        }

        public Queue<RequestProcessorAndObjectPair> RecievedProcessors = new Queue<RequestProcessorAndObjectPair>();
        public Queue<RequestProcessorAndObjectPair> ProcessingProcessors = new Queue<RequestProcessorAndObjectPair>();

        /// <summary>
        /// Callbacks run outside QueueLock, so a callback may call AddEventToCall; the new item
        /// goes to RecievedProcessors and runs on the next pump. If a callback throws, the items
        /// behind it stay in ProcessingProcessors and run first on the next call.
        /// </summary>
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
                RequestProcessorAndObjectPair processCommand = ProcessingProcessors.Dequeue();
                processCommand.Request(processCommand.ObjectData);
                
            }
        }
    }
}
