using System;
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Carries the server's reply to changing a member's party role. The private setters fix the
    /// type, success flag, party id, member Pix id and new role at construction.
    /// </summary>
    class ServerRespondedToUpdateUserRoleRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type { get; private set; }

        public bool Success { get; private set; }
        public string PartyId { get; private set; }
        public string MemberPixId { get; private set; }
        public Spring.Comms.PartyUserRole Role { get; private set; }

        /// <summary>
        /// The _MemberId argument is stored as MemberPixId.
        /// </summary>
        public ServerRespondedToUpdateUserRoleRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, bool _Success, string _PartyId, string _MemberId, Spring.Comms.PartyUserRole _Role)
            : base(_Error)
        {
            this.Type = _Type;
            this.Success = _Success;
            this.PartyId = _PartyId;
            this.MemberPixId = _MemberId;
            this.Role = _Role;
        }
    }
}
