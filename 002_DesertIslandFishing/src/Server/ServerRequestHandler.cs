/*
 * Generic base for a server request that expects a response of type RESP. DoRequest hands the
 * packet to the Spring comm manager with CallToDelegate as the callback. If the manager refuses,
 * it reports failure at once with the not-connected packet. The callback casts the response to
 * RESP into DataResponse and calls OnSuccess. If the cast throws or gives null, it calls OnFailed
 * with the response as an ErrorDataPacket, or null if it is not one. Subclasses override the two
 * virtual hooks.
 */
using System;

using SEngine;
using Spring.Comms;
using BrasaVel.Server;
namespace DesertIslandFishing.Server
{
    class ServerRequestHandler<RESP>
    {
        private const string TAG = "ServerRequestHandler";

        protected RESP DataResponse;

        public void DoRequest(DataPacket inRequest)
        {
            if (!AdminCommManager.Singleton.SpringCommManager.DoRequest<RESP>(inRequest, CallToDelegate, true))
            {
                OnFailed(AdminCommManager.Singleton.NotConnectedPacket);
            }
        }

        private void CallToDelegate(object inResponse)
        {
            try
            {
                // A response of another type makes this cast throw, which routes to the catch
                // block and the failure path.
                DataResponse = (RESP)inResponse;
            }
            catch
            {
                ErrorDataPacket error = inResponse as ErrorDataPacket;
                if (error != null)
                {
                    Console.WriteLine(error.MsgHeadStacks[0]);
                }

                OnFailed(error);
                return;
            }

            if (DataResponse == null)
            {
                ErrorDataPacket error = inResponse as ErrorDataPacket;
                if (error != null)
                {
                    Console.WriteLine(error.MsgHeadStacks[0]);
                }

                OnFailed(error);
                return;
            }

            OnSuccess();
        }

        public virtual void OnSuccess()
        {
            Logger.Log(TAG, "OnSuccess");
        }

        public virtual void OnFailed(ErrorDataPacket error)
        {
            Logger.Log(TAG, "OnFailed");

            if (error != null)
            {
                Logger.Log(TAG, error.MsgHeadStacks[0]);
                Logger.Log(TAG, error.MsgBodyStacks[0]);
            }
        }
    }
}
