/*
 * One score submission, copied from a queued EventScoreInfo and sent by DoSendScoreRequests.
 */
using Spring.Comms;
using Spring.Comms.Response;

using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Events
{
    class SubmitScoreRequest
    {
        
        public string PIXID;
        public string ClanID;
        public int Score;
        public string EventUID;

    }
}
