/*
 * Carries the server's reply to accepting a user into a party: the error goes to the base class,
 * plus the new member's Pix id and name, which are fixed at construction.
 */
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.Party
{
    class ServerRespondedToAcceptUserJoinPartyRequest : ServerRespondedToPartyRequestBase
    {
        public string NewMemberPixID { get; private set; }
        public string NewMemberName { get; private set; }

        public ServerRespondedToAcceptUserJoinPartyRequest(ServerRequestErrorType _Error, string _MemberPixID, string _MemberName)
            : base (_Error)
        {
            this.NewMemberPixID = _MemberPixID;
            this.NewMemberName = _MemberName;
        }
    }
}
