using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Outcome of creating a party: the id and name the server gave it.
    /// </summary>
    class ServerRespondedToCreatePartyRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type { get; private set; }
        public string ClanID { get; private set; }
        public string ClanName { get; private set; }

        public ServerRespondedToCreatePartyRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, string _ClanID, string _ClanName)
            : base(_Error)
        {
            this.Type = _Type;
            this.ClanID = _ClanID;
            this.ClanName = _ClanName;
        }
    }
}
