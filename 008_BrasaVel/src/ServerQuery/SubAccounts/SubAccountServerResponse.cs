/*
 * The server's reply to a sub-account registration: Selvanex and game UIDs with their access
 * tokens, the requested social type and its UID, the error, and further social pairs.
 */
using System.Collections.Generic;
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.SubAccounts
{
    class SubAccountServerResponse
    {
        public string SelvanexUIDReturnedFromServer;
        public string SelvanexAccessTokenFromServer;
        public string GameUIDReturnedFromServer;
        public string GameIDAccessTokenFromServer;
        public Spring.Comms.SocialType SocialTyoeRequested;
        public ServerRequestErrorType error;
        public string OriginalSocialTypeUID;
        public List<SocialPair> OtherSocialPairsReturnedFromServer;

    }
}
