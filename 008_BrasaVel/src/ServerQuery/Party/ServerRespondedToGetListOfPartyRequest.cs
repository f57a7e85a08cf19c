/*
 * Wraps the server's answer to a clan list query. The error goes to the base class, and the four
 * lists are kept exactly as given.
 */
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Clans offered for browsing: ids, names, leaders and member counts by index.
    /// </summary>
    class ServerRespondedToGetListOfPartyRequest : ServerRespondedToPartyRequestBase
    {
        public System.Collections.Generic.List<string> ClanIDs { get; private set; }
        public System.Collections.Generic.List<string> ClanNames { get; private set; }
        public System.Collections.Generic.List<string> LeaderIDs { get; private set; }
        public System.Collections.Generic.List<int> MemberCounts { get; private set; }

        /// <summary>
        /// The lists are stored by reference and their lengths are never compared. Code that
        /// indexes across them depends on the server sending four lists of equal length.
        /// </summary>
        public ServerRespondedToGetListOfPartyRequest(ServerRequestErrorType _Error, System.Collections.Generic.List<string> _ClanIDs, System.Collections.Generic.List<string> _ClanNames, System.Collections.Generic.List<string> _LeaderIDs, System.Collections.Generic.List<int> _MemberCounts)
            : base(_Error)
        {
            this.ClanIDs = _ClanIDs;
            this.ClanNames = _ClanNames;
            this.LeaderIDs = _LeaderIDs;
            this.MemberCounts = _MemberCounts;
        }
    }
}
