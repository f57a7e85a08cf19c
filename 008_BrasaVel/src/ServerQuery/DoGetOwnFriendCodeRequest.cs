/*
 * Asks the server for the player's own friend code and returns it as a ServerRequestResponse. A
 * refusal reports NoInternet at once. A reply is split into success, no connection and any other
 * error, and friendCode is set only on success.
 */
using System;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    public class GetOwnFriendCode : DataPacket
    {
        public System.String i;
        public GetOwnFriendCode() { }
    }

    public class GetOwnFriendCodeResponse : DataPacket
    {
        public System.String f;
        public GetOwnFriendCodeResponse() { }
    }

    class DoGetOwnFriendCodeRequest
    {
        /// <summary>
        /// Invoked from DoRequest when the request is refused, otherwise from CallToDelegate.
        /// </summary>
        SocialSereverQueries.DEL_ServerResponseToGetOwnFCode delegateCallback;

        public DoGetOwnFriendCodeRequest(SocialSereverQueries.DEL_ServerResponseToGetOwnFCode inDelegate, GetOwnFriendCode inDataPacket)
        {
            this.delegateCallback = inDelegate;
            DoRequest(inDataPacket);
        }

        void DoRequest(GetOwnFriendCode inDataPacket)
        {
            if (SpringCommManager.Singleton.DoRequest<GetOwnFriendCodeResponse>(inDataPacket, CallToDelegate, true) == false)
            {
                Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();
                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                delegateCallback(responseData);
            }
        }

        void CallToDelegate(System.Object resp)
        {

            GetOwnFriendCodeResponse fCReponse = resp as GetOwnFriendCodeResponse;

            BrasaVel.Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();

            if (fCReponse == null)
            {
                ErrorDataPacket errDat = resp as ErrorDataPacket;
                // Matches the literal no-connection text. There is no timeout branch, so a TIMEOUT
                // error falls through to Unassigned_None.
                if (errDat == null || errDat.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET")
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                }
                else
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                }
            }
            else
            { // it worked

                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat;
                // The reply's f is passed through as is, with no StripPrepend, unlike the ids in
                // the other requests.
                responseData.friendCode = fCReponse.f;
            }

            delegateCallback(responseData);
        }
    }
}
