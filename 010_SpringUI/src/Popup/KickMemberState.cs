using Spring.UI.Localization;

namespace Spring.UI.Popup
{
    /// <summary>
    /// Follows the same CONFIRM, WAITING, then SUCCESS or FAIL flow as the other popup states.
    /// </summary>
    internal enum KickMemberState
    {
        CONFIRM,            // Asking for confirmation
        WAITING,            // Waiting for result
        SUCCESS,            // Result returned successful
        FAIL                // Result returned fail
    }
}
