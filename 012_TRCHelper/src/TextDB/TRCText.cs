namespace TRC_Helper.TextDB
{
    /// <summary>
    /// The helper's own texts, indexed by StringID. Only the English table exists; every language
    /// reads it.
    /// </summary>
    static class TRCText
    {
        static readonly string[] English = new string[(int)StringID.Count]
        {
            "Controller disconnected",
            "Reconnect the controller to continue.",
            "Quit game?",
            "Yes",
            "No",
            "This account is in use on another device.",
            "OK",
            "Sign in failed",
            "User not found: ",
        };

        internal static string GetText(StringID id)
        {
            return English[(int)id];
        }
    }
}
