/*
 * Sends a delete packet as soon as the handler is constructed and reports the outcome to the
 * callback as a bare ServerRequestErrorType, not a wrapped response. It uses the same mapping as
 * the other handlers: success gives NoError_EverythingIsGreat, a null error or a "NOT CONNECTED TO
 * INTERNET" header gives NoInternet, and anything else gives Unassigned_None.
 */
using Spring.Comms;

namespace BrasaVel.ServerQuery
{
    internal class DeleteFromServerRequest : BrasaVel.Server.ServerRequestHandler<DeleteFromServerResponse>
    {
        SocialSereverQueries.DEL_DoDeleteRequestCallBack delegateCallback;

        public DeleteFromServerRequest(DeleteFromServer inDataPacket, SocialSereverQueries.DEL_DoDeleteRequestCallBack callback)
        {
            // Set before DoRequest so the callback is available to OnSuccess and OnFailed.
            delegateCallback = callback;
            DoRequest(inDataPacket);
        }

        public override void OnSuccess()
        {
            delegateCallback(BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat);
        }

        public override void OnFailed(ErrorDataPacket error)
        {

            // Because of the short-circuit, a null error never reaches the MsgHeadStacks lookup.
            if (error == null || error.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET")
            {
                delegateCallback(BrasaVel.Server.ServerRequestErrorType.NoInternet);
            }
            else
            {
                delegateCallback(BrasaVel.Server.ServerRequestErrorType.Unassigned_None);
            }

        }
    }
}
