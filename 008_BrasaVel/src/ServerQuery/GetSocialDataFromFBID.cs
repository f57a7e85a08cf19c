/*
 * Declares the packets for looking up social data by Facebook ID, plus an obsolete handler that
 * sends its request as soon as it is constructed. On success the handler forwards the response's
 * list of SocialType-keyed dictionaries in a ServerRequestResponse. On failure it sets only the
 * error, so socialDataFromFB keeps its default value. This handler matches the header "NOT
 * CONNECTED TO SERVER" for NoInternet, while the party and delete handlers match "NOT CONNECTED TO
 * INTERNET".
 */
using System;
using System.Collections.Generic;

using Spring.Comms;
using BrasaVel.Server;

using Newtonsoft.Json;

namespace BrasaVel.ServerQuery
{
	public class GetSocialDataFromFacebookID : DataPacket
    {
        public List<string> f;

        public GetSocialDataFromFacebookID()
        {
        }
    }

	public class GetSocialDataFromFacebookIDResponse : DataPacket
    {
        public List<Dictionary<SocialType, string>> r;
        public GetSocialDataFromFacebookIDResponse()
        {

        }
    }

    /// <summary>
    /// The attribute message points callers to a query based on a sub account instead.
    /// </summary>
    [Obsolete("NOT USED, Use another one using Sub Account instead")]
    internal class DoGetSocialDataFromFacebookIDRequest : ServerRequestHandler<GetSocialDataFromFacebookIDResponse>
    {
        SocialSereverQueries.DEL_ServerResponseToGetSocialDataFromFB delegateCallback;

        public DoGetSocialDataFromFacebookIDRequest(SocialSereverQueries.DEL_ServerResponseToGetSocialDataFromFB inDelegate, GetSocialDataFromFacebookID inDataPacket)
        {
            delegateCallback = inDelegate;
            // The callback is stored first so it is set before any response handling runs.
            DoRequest(inDataPacket);
        }

        public override void OnSuccess()
        {
            // Passes DataResponse.r on as it is, with no null or empty check.
            delegateCallback(new ServerRequestResponse() { error = ServerRequestErrorType.NoError_EverythingIsGreat , socialDataFromFB = DataResponse.r});
        }

        public override void OnFailed(ErrorDataPacket error)
        {
            // A null error is treated as no connection, the same as the matching header text.
            if (error == null || error.MsgHeadStacks[0] == "NOT CONNECTED TO SERVER")
            {
                delegateCallback(new ServerRequestResponse() { error = ServerRequestErrorType.NoInternet });
            }
            else
            {
                delegateCallback(new ServerRequestResponse() { error = ServerRequestErrorType.Unassigned_None });
            }
        }
    }
}
