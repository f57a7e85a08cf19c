using System;
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Carries the server's reply to removing a member from a party: the base error, party type,
    /// success flag, party id and the member's Pix id, all fixed when constructed.
    /// </summary>
    class ServerRespondedToKickUserFromPartyRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type { get; private set; }

        public bool Success { get; private set; }
        public string PartyId { get; private set; }
        public string MemberPixId { get; private set; }

        public ServerRespondedToKickUserFromPartyRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, bool _Success, string _PartyId, string _MemberPixId)
            : base(_Error)
        {
            this.Type = _Type;
            this.Success = _Success;
            this.PartyId = _PartyId;
            this.MemberPixId = _MemberPixId;
        }
    }
}
