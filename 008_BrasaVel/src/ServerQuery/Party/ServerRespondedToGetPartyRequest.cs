/*
 * Carries the server's reply to a party lookup: the party type, whether a party was found, its
 * clan id and name, and the member Pix ids and roles as two separate lists. Everything is set
 * once, and the lists are kept by reference as passed.
 */
using System;
using System.Collections.Generic;
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.Party
{
    class ServerRespondedToGetPartyRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type { get; private set; }

        public bool Found { get; private set; }
        public string ClanID { get; private set; }
        public string ClanName { get; private set; }
        public List<string> MemberPixIDs { get; private set; }
        public List<int> MemberRoles { get; private set; }

        public ServerRespondedToGetPartyRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, bool _Found, string _ClanID, string _ClanName, List<string> _MemberPixIds, List<int> _MemberRoles)
            : base(_Error)
        {
            this.Type = _Type;
            this.Found = _Found;
            this.ClanID = _ClanID;
            this.ClanName = _ClanName;
            this.MemberPixIDs = _MemberPixIds;
            this.MemberRoles = _MemberRoles;
        }
    }
}
