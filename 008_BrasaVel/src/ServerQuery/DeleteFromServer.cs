/*
 * Sends a DeleteFromServer packet and reports the outcome to a
 * SocialSereverQueries.DEL_DoDeleteRequestCallBack as a Server.ServerRequestErrorType. The
 * constructor stores the callback and starts the request immediately, and the result comes back
 * through CallToDelegate. Only a response whose s is true counts as NoError_EverythingIsGreat.
 */
using Spring.Comms;

namespace BrasaVel.ServerQuery
{
    public class DeleteFromServer : DataPacket
    {
        public int t;
        public string p;
        public string s;
    }

    public class DeleteFromServerResponse : DataPacket
    {
        public bool s;
        public DeleteFromServerResponse() { }
    }

    class DoDeleteFromServer
    {
        /// <summary>
        /// Assigned before DoRequest so it is in place for both the refusal path and the later
        /// reply.
        /// </summary>
        SocialSereverQueries.DEL_DoDeleteRequestCallBack callback;

        public DoDeleteFromServer(DeleteFromServer inRequest, SocialSereverQueries.DEL_DoDeleteRequestCallBack inDelegate)
        {
            callback = inDelegate;
            DoRequest(inRequest);
        }

        void DoRequest(DeleteFromServer inRequest)
        {
            // If the manager refuses the request, no reply will follow, so the failure is reported
            // here as NoInternet.
            bool result = SpringCommManager.Singleton.DoRequest<DeleteFromServerResponse>(inRequest, CallToDelegate);
            if (!result)
            {
                callback(Server.ServerRequestErrorType.NoInternet);
            }
        }

        void CallToDelegate(object inResponse)
        {
            DeleteFromServerResponse response = inResponse as DeleteFromServerResponse;
            if (response != null)
            {
                if (response.s)
                {
                    callback(Server.ServerRequestErrorType.NoError_EverythingIsGreat);
                }
                else
                {
                    // A reply with s false gets Unassigned_None, the same value used for
                    // unrecognised error heads.
                    callback(Server.ServerRequestErrorType.Unassigned_None);
                }
            }
            else
            {
                ErrorDataPacket edp = inResponse as ErrorDataPacket;
                // A reply that is neither the expected response nor an ErrorDataPacket counts as
                // no connection. The null test comes first, so MsgHeadStacks is only read on a
                // real error packet.
                if(edp == null || edp.MsgHeadStacks[0] == Spring.Comms.Errors.CommsError.NO_CONNECTION)
                {
                    callback(BrasaVel.Server.ServerRequestErrorType.NoInternet);
                }
                else if (edp.MsgHeadStacks[0] == Spring.Comms.Errors.CommsError.TIMEOUT)
                {
                    callback(BrasaVel.Server.ServerRequestErrorType.ServerTimeOut);
                }
                else
                {
                    callback(Server.ServerRequestErrorType.Unassigned_None);
                }
            }
        }
    }

}
