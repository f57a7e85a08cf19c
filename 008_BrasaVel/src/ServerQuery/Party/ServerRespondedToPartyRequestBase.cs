using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Party
{
    /// <summary>
    /// Common part of every party result: the transport or server error.
    /// </summary>
    class ServerRespondedToPartyRequestBase
    {
        public ServerRequestErrorType Error { get; private set; }

        public ServerRespondedToPartyRequestBase(ServerRequestErrorType _Error)
        {
            this.Error = _Error;
        }
    }
}
