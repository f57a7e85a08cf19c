using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.PixBoxStuff
{
    /// <summary>
    /// State of one message send: whether the server's reply is still awaited, and its error.
    /// </summary>
    class PixBoxSendResponse
    {
        public bool IsWaitingForSever;
        public ServerRequestErrorType error;

    }

}
