/*
 * Sends a request packet through the shared comm manager and handles its asynchronous reply in
 * DelegateCallback, which casts the reply to RESP into DataResponse. The callback then calls
 * OnSuccess or OnFailed, the virtual hooks that subclasses override to read DataResponse.
 */
using System;
using Spring.Comms;

namespace BrasaVel.Server
{
    public class ServerRequestHandler<RESP>
    {
        protected RESP DataResponse;
        public void DoRequest(DataPacket inRequest)
        {
            SpringCommManager.Singleton.DoRequest<RESP>(inRequest, new RequestProcessed(DelegateCallback), true);
        }

        private void DelegateCallback(object inResponse)
        {
            try
            {
                // A reply of another type throws here and lands in the catch, leaving DataResponse
                // at its previous value.
                DataResponse = (RESP)inResponse;
            }
            catch
            {
                ErrorDataPacket castError = inResponse as ErrorDataPacket;
                if (castError != null)
                {
                    Console.WriteLine(castError.MsgHeadStacks[0]);
                }
                // castError is null when the reply is not an ErrorDataPacket, so overrides must
                // handle a null argument.
                OnFailed(castError);
                return;
            }

            // Reached for a null reply when RESP is a reference type; a value-type RESP never
            // compares equal to null.
            if (DataResponse == null)
            { 
                ErrorDataPacket error = inResponse as ErrorDataPacket;
                if (error != null)
                {
                    Console.WriteLine(error.MsgHeadStacks[0]);
                }
                OnFailed(error);
            }
            else
            {
                OnSuccess();
            }
        }

        public virtual void OnSuccess()
        {
            Console.WriteLine("ServerRequestHandler<RESP>:: OnSuccess");
        }

        public virtual void OnFailed(ErrorDataPacket error)
        {
            Console.WriteLine("ServerRequestHandler<RESP>:: OnFailed");
            if (error != null)
            {
                Console.WriteLine(error.MsgHeadStacks[0]);
                Console.WriteLine(error.MsgBodyStacks[0]);
            }
        }
    }
}
