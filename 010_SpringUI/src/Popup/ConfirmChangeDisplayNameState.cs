using Spring.UI.Localization;

namespace Spring.UI.Popup
{
    /// <summary>
    /// The default value 0 is CONFIRM, so a fresh state always starts by asking the user.
    /// </summary>
    internal enum ConfirmChangeDisplayNameState
    {
        CONFIRM,            // Asking for confirmation
        WAITING,            // Waiting for result
        SUCCESS,            // Result returned successful
        FAIL                // Result returned fail
    }
}
