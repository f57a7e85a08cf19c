using Spring.UI.Localization;

namespace Spring.UI.Popup
{
    /// <summary>
    /// The default value 0 is CONFIRM, matching the kick and rename flows.
    /// </summary>
    internal enum PromoteMemberState
    {
        CONFIRM,            // Asking for confirmation
        WAITING,            // Waiting for result
        SUCCESS,            // Result returned successful
        FAIL                // Result returned fail
    }
}
