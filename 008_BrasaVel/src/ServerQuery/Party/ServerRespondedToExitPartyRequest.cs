/*
 * Carries the server's reply to leaving a party: the base error, the party type left and a success
 * flag, all set once in the constructor.
 */
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.Party
{
    class ServerRespondedToExitPartyRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType PartyType { get; private set; }
        public bool Success { get; private set; }

        public ServerRespondedToExitPartyRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, bool _Success)
            : base(_Error)
        {
            this.PartyType = _Type;
            this.Success = _Success;
        }
    }
}
