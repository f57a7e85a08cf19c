/*
 * Kinds of busy message; Count equals the number of kinds before it.
 */
namespace TRC_Helper.BusyMessages
{
    public enum BusyMessageType
    {
        ControllerDisconnect,
        Count
    }
}
