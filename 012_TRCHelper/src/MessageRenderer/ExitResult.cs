/*
 * Possible outcomes of a message; None comes after Count, so its value is greater than Count.
 */
namespace TRC_Helper.MessageRenderer
{
    public enum ExitResult
    {
        Resume,
        Quit,
        Button_0,
        Count,
        None
    }
}
