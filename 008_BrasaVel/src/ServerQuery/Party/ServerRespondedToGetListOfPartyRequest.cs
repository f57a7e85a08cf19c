using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Adds nothing to the base, so it carries only the error state.
    /// </summary>
    class ServerRespondedToGetListOfPartyRequest : ServerRespondedToPartyRequestBase
    {
    }
}
