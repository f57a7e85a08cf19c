/*
 * Fetches the display name for one id and returns it as a ServerRequestResponse. The id from the
 * GetName packet is kept at construction. It is echoed back as pixId, after StripPrepend, on both
 * the success and the comms-failure paths, which ties each reply to the id that was asked for. The
 * refusal path in DoRequest sets only NoInternet and leaves pixId unset.
 */
using System;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    public class GetName : DataPacket
    {
        public System.String p;
    }

    public class GetNameResponse : DataPacket
    {
        public System.String n;
        public GetNameResponse() { }
    }

    class DoGetNameRequest
    {
        SocialSereverQueries.DEL_ServerResponseToGetName delegateCallback;
        /// <summary>
        /// Read from the request's p and used for pixId in CallToDelegate.
        /// </summary>
        System.String displayNameRequestedForPixId;

        public DoGetNameRequest(SocialSereverQueries.DEL_ServerResponseToGetName inDelegateCallback, GetName inDataPacket)
        {
            this.displayNameRequestedForPixId = inDataPacket.p;
            this.delegateCallback = inDelegateCallback;
            DoRequest(inDataPacket);
        }

        void DoRequest(GetName inDataPacket)
        {
            if (SpringCommManager.Singleton.DoRequest<GetNameResponse>(inDataPacket, CallToDelegate, true) == false)
            {
                Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();
                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                delegateCallback(responseData);
            }
        }

        void CallToDelegate(System.Object resp)
        {
            GetNameResponse gelName = resp as GetNameResponse;

            BrasaVel.Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();

            if (gelName == null)
            {

                ErrorDataPacket errDat = resp as ErrorDataPacket;
                // Treats the literal no-connection text, CommsError.NO_CONNECTION and a reply that
                // is not an ErrorDataPacket all as NoInternet. TIMEOUT becomes ServerTimeOut.
                if (errDat == null || errDat.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET" || errDat.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                }
                else if (errDat.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.ServerTimeOut;
                }
                else
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                }
                // Set on the error path too, unlike the refusal path in DoRequest.
                responseData.pixId = SocialTypes.StripPrepend(displayNameRequestedForPixId);
            }
            else
            {

                // The reply's n becomes displayName; only this branch sets it.
                responseData.displayName = gelName.n; 
                responseData.pixId = SocialTypes.StripPrepend(displayNameRequestedForPixId);
                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat;
            }

            delegateCallback(responseData);
        }

    }
}
