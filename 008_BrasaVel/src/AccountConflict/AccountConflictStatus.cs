namespace BrasaVel.AccountConflict
{
    /// <summary>
    /// State of resolving an account conflict: after the account id changed, the display name
    /// and friend code are fetched again for the new id.
    /// </summary>
    public static class AccountConflictStatus
    {
        public static bool AccountNeedsToRefreshData = false;
        public static bool IsRefreshing = false;
        public static int GhostRetryCounter = 0;
        public static bool DisplayNameRefreshed = false;
        public static bool FriendCodeRefreshed = false;

        /// <summary>
        /// Ends the refresh once both the name and the code came back.
        /// </summary>
        public static void CheckRefreshFinished()
        {
            if (AccountNeedsToRefreshData && DisplayNameRefreshed && FriendCodeRefreshed)
            {
                AccountNeedsToRefreshData = false;
                GhostRetryCounter = 0;
                SocialManagerMain.BlockSaveGameDuringAccountConflict = false;
            }
        }
    }
}
