/*
 * Resolves a friend code to a player by sending GetFriendFromCode and reporting the result as a
 * ServerRequestResponse. The code that was sent is remembered so a successful reply can carry it
 * back alongside the id and display name. Failures are split into no connection, an unknown friend
 * code and any other error.
 */
using System;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    public class GetFriendFromCode : DataPacket
    {
        public System.String f;
        public GetFriendFromCode() { }
    }

    public class FriendFromCodeResponse : DataPacket
    {
        public System.String d;  // displayName

        public System.String p;  // pixID
        public FriendFromCodeResponse() { }
    }

    class DoGetFriendFromCodeRequest
    {
        SocialSereverQueries.DEL_ServerResponseToGetFriendCode delegateCallback;
        /// <summary>
        /// Stored at construction because FriendFromCodeResponse holds only d and p, not the code.
        /// It fills friendCode on success.
        /// </summary>
        System.String lastFriendCodeSent;

        public DoGetFriendFromCodeRequest(SocialSereverQueries.DEL_ServerResponseToGetFriendCode inDelegateCallback, GetFriendFromCode inDataPacket)
        {
            this.delegateCallback = inDelegateCallback;
            this.lastFriendCodeSent = inDataPacket.f;
            DoRequest(inDataPacket);
        }

        void DoRequest(GetFriendFromCode inDataPacket)
        {
            // A refused request is answered at once with NoInternet, before the constructor
            // returns.
            if (SpringCommManager.Singleton.DoRequest<FriendFromCodeResponse>(inDataPacket, CallToDelegate, true) == false)
            {
                Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();
                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                delegateCallback(responseData);
            }
        }

        void CallToDelegate(System.Object resp)
        {
            FriendFromCodeResponse fCReponse = resp as FriendFromCodeResponse;

            BrasaVel.Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();

            if (fCReponse == null)
            {

                ErrorDataPacket errDat = resp as ErrorDataPacket;
                // Compares literal message text. A reply that is not an ErrorDataPacket also
                // counts as NoInternet, and "FRIEND CODE NOT FOUND" becomes FriendCode_NotFound.
                if (errDat == null || errDat.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET")
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                }
                else if (errDat.MsgHeadStacks[0] == "FRIEND CODE NOT FOUND")
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.FriendCode_NotFound;
                }
                else
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                }
            }
            else
            { // it worked

                // The returned p goes through StripPrepend before becoming pixId, while d is
                // passed unchanged as displayName.
                responseData.pixId = SocialTypes.StripPrepend(fCReponse.p);
                responseData.displayName = fCReponse.d;
                responseData.friendCode = lastFriendCodeSent;
                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat;
            }

            delegateCallback(responseData);
        }
    }
}
