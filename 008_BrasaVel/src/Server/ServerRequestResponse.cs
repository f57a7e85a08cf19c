using System.Collections.Generic;
using Spring.Comms;

namespace BrasaVel.Server
{
    /// <summary>
    /// What a server query hands back to its caller: the error, and whichever of the other fields
    /// that query fills.
    /// </summary>
    public class ServerRequestResponse
    {
        public ServerRequestErrorType error;
        public string pixId;
        public List<string> pixIds;
        public string displayName;
        public List<string> friendDisplayNames;
        public string friendCode;
        public string gameId;
        public SocialType socialType;
        public int partyType;
        public List<Dictionary<SocialType, string>> socialDataFromFB;
    }
}
