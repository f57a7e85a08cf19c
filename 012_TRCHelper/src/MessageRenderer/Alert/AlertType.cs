/*
 * Kinds of alert the message renderer can show; None means no alert.
 */
namespace TRC_Helper.MessageRenderer.Alert
{
    public enum AlertType
    {
        None,
        AccountConflict_PermaLock,
        TextBlock_BodyHeading,
        giftPack,
        SignInFailed

    }
}
