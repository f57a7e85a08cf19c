/*
 * Result of one events fetch: the events parsed and the version reached.
 */
using System.Collections.Generic;

using Spring.Comms.Core.GameEvents;

namespace BrasaVel.ServerQuery.Events
{
    class GetEventsResponse
    {
        public List<EventBase> NewEventsReturned = new List<EventBase>();
        public int ThisEventGetVersion;
    }
}
