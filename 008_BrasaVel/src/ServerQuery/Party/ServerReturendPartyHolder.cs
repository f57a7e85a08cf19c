using System.Collections.Generic;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// A party (or the friends list) as returned by the server: member ids and names by index.
    /// </summary>
    class ServerReturendPartyHolder
    {
        public List<string> SelvanexUIDs;
        public List<string> DisplayNames;
        public Spring.Comms.PartyType partyType;
        public ServerRequestErrorType error;

        public ServerReturendPartyHolder(List<string> _SelvanexUIDs, List<string> _DisplayNames, Spring.Comms.PartyType _partyType, ServerRequestErrorType _error)
        {
            SelvanexUIDs = _SelvanexUIDs;
            DisplayNames = _DisplayNames;
            partyType = _partyType;
            error = _error;
        }
    }
}
