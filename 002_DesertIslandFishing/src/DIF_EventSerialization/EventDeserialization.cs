/*
 * Takes a game event in its constructor, reads its entrygroup and compares it with the default
 * Ev_Group value.
 */
using Spring.Comms;
using Spring.Comms.Core.GameEvents;


namespace DesertIslandFishing.DIF_EventSerialization
{
    class EventDeserialization
    {
        public EventDeserialization(Spring.Comms.Core.GameEvents.EventBase EventToFigureOut)
        {
            var EventGroup = EventToFigureOut.entrygroup;
            if (EventGroup != default(Ev_Group))
            {
            }
        }
    }
}
