/*
 * Asks the server which Pix ID belongs to a sub-account of a given SocialType and hands the answer
 * to a DEL_ServerRespondedToGetPixIDFromSubAcoount callback as a
 * Friend.GetPixIDFromSubaccountResponse. The constructor copies the requested type and UID from
 * the packet before sending. The reply packet does not carry them, and CallToDelegate needs them
 * to fill OriginalSocialType and OriginalUID. The UID that was sent and the p that comes back both
 * pass through SocialTypes.StripPrepend before the caller sees them. Errors map to NoInternet,
 * PixID_NotFound or Unassigned_None.
 */
using Spring.Comms;

namespace BrasaVel.ServerQuery
{
    class GetPixIDFromSubAccount : DataPacket
    {
        public SocialType t;
        public string i = null; // subAccount UID
    }

    class GetPixIDFromSubAccountResponse : DataPacket
    {
        public string p = null; // selvanex ID
        public GetPixIDFromSubAccountResponse() { }
    }

    class DoGetPixIDFromSubAccount
    {
        SocialSereverQueries.DEL_ServerRespondedToGetPixIDFromSubAcoount delegateCallback;

        /// <summary>
        /// Captured in the constructor so the reply can be matched back to the lookup that caused
        /// it.
        /// </summary>
        SocialType typeRequested;
        string originalUID;

        public DoGetPixIDFromSubAccount(GetPixIDFromSubAccount inRequestData, SocialSereverQueries.DEL_ServerRespondedToGetPixIDFromSubAcoount inCallback)
        {
            delegateCallback = inCallback;
            typeRequested = inRequestData.t;
            originalUID = inRequestData.i;
            DoRequest(inRequestData);
        }

        void DoRequest(GetPixIDFromSubAccount requestData)
        {
            bool result = SpringCommManager.Singleton.DoRequest<GetPixIDFromSubAccountResponse>(requestData, CallToDelegate);
            if (!result)
            {
                // On refusal, the response carries only error = NoInternet. OriginalSocialType,
                // OriginalUID and PixUID keep their defaults, unlike responses built in
                // CallToDelegate.
                BrasaVel.ServerQuery.Friend.GetPixIDFromSubaccountResponse response
                    = new BrasaVel.ServerQuery.Friend.GetPixIDFromSubaccountResponse();

                response.error = Server.ServerRequestErrorType.NoInternet;

                delegateCallback(response);
            }
        }

        void CallToDelegate(object inResponse)
        {
            GetPixIDFromSubAccountResponse response = inResponse as GetPixIDFromSubAccountResponse;
            BrasaVel.ServerQuery.Friend.GetPixIDFromSubaccountResponse myResponse
                = new BrasaVel.ServerQuery.Friend.GetPixIDFromSubaccountResponse();

            // These are set before branching, so error results still identify which account was
            // looked up.
            myResponse.OriginalSocialType = typeRequested;
            myResponse.OriginalUID = SocialTypes.StripPrepend(originalUID);
            
            if (response == null)
            {
                ErrorDataPacket edp = inResponse as ErrorDataPacket;
                // The no-connection check here compares against the literal "NOT CONNECTED TO
                // INTERNET", and a missing error packet also counts as NoInternet.
                if(edp == null || edp.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET")
                {
                    myResponse.error = Server.ServerRequestErrorType.NoInternet;
                }
                else if (edp.MsgHeadStacks[0] == "NOT FOUND")
                {
                    myResponse.error = Server.ServerRequestErrorType.PixID_NotFound;
                }
                else
                {
                    myResponse.error = Server.ServerRequestErrorType.Unassigned_None;
                }

                delegateCallback(myResponse);
            }
            else
            {
                myResponse.PixUID = SocialTypes.StripPrepend(response.p);

                myResponse.error = Server.ServerRequestErrorType.NoError_EverythingIsGreat;

                delegateCallback(myResponse);
            }
        }
    }
}
