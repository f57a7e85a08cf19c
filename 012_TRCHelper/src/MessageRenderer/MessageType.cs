/*
 * Message screens the renderer supports; Count equals the number before it.
 */
namespace TRC_Helper.MessageRenderer
{
    public enum MessageType
    {
        ControllerDisconnected,
        AccountConflictMobile,
        TextBlockWithContinueButton,

        Count
    }
}
