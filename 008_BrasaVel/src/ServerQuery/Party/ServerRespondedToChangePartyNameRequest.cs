/*
 * Carries the server's reply to renaming a party: the base error, the party type, a success flag
 * and the name. The private setters mean all of them are fixed at construction.
 */
using System;
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.Party
{
    class ServerRespondedToChangePartyNameRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type { get; private set; }
        public bool Success { get; private set; }
        public string PartyName { get; private set; }

        public ServerRespondedToChangePartyNameRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, bool _Success, string _PartyName)
            : base(_Error)
        {
            this.Type = _Type;
            this.Success = _Success;
            this.PartyName = _PartyName;
        }
    }
}
