using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Outcome of looking a party up by id: whether it exists, its name and member count.
    /// </summary>
    class ServerRespondedToSearchPartyByIDRequest : ServerRespondedToPartyRequestBase
    {
        public Spring.Comms.PartyType Type { get; private set; }
        public string ClanID { get; private set; }
        public string ClanName { get; private set; }
        public int MemberCount { get; private set; }
        public bool Exists { get; private set; }

        public ServerRespondedToSearchPartyByIDRequest(ServerRequestErrorType _Error, Spring.Comms.PartyType _Type, string _ClanID, string _ClanName, int _MemberCount, bool _Exists)
            : base(_Error)
        {
            this.Type = _Type;
            this.ClanID = _ClanID;
            this.ClanName = _ClanName;
            this.MemberCount = _MemberCount;
            this.Exists = _Exists;
        }
    }
}
