/*
 * Defines EventSerialization with a parameterless constructor that does nothing.
 */
using Spring.Comms;

namespace DesertIslandFishing.DIF_EventSerialization
{
    class EventSerialization
    {
        public EventSerialization()
        {
            
        }
    }
}
