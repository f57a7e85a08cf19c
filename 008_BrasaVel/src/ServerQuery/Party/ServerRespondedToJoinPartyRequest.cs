/*
 * Carries the answer to a join-party request. The base holds the transport error, and Success
 * tells whether the join itself worked. MemberPixIDs and MemberRoles pair up by index.
 * ServerQueryManager.ApplyPartyResponses strips the type prefix from each member id and hands both
 * lists to SetPartyFromServer, which defaults roles missing at an index to Recruit.
 */
using System.Collections.Generic;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Outcome of joining a party: on success its id, name and members (ids and roles by index).
    /// </summary>
    class ServerRespondedToJoinPartyRequest : ServerRespondedToPartyRequestBase
    {
        /// <summary>
        /// Apart from Error, every value comes only through the constructor; the setters are
        /// private.
        /// </summary>
        public bool Success { get; private set; }
        public Spring.Comms.PartyType Type { get; private set; }
        public string ClanID { get; private set; }
        public string ClanName { get; private set; }
        public List<string> MemberPixIDs { get; private set; }
        public List<int> MemberRoles { get; private set; }

        public ServerRespondedToJoinPartyRequest(ServerRequestErrorType _Error, bool _Success, Spring.Comms.PartyType _Type, string _ClanID, string _ClanName, List<string> _MemberPixIDs, List<int> _MemberRoles)
            : base(_Error)
        {
            this.Success = _Success;
            this.Type = _Type;
            this.ClanID = _ClanID;
            this.ClanName = _ClanName;
            this.MemberPixIDs = _MemberPixIDs;
            this.MemberRoles = _MemberRoles;
        }
    }
}
