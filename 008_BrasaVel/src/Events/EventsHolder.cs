/*
 * Declares EventsHolder, an internal class with no members and no behavior.
 */
namespace BrasaVel.Events
{
    class EventsHolder
    {
    }
}
