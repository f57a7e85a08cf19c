namespace Spring.UI.Panel.SubPanel.FriendCode.WaitingConfirm
{
    /// <summary>
    /// Status of the friend code screen. This lets it know which content to render
    /// </summary>
    internal enum FriendCodeScreenStatus
    {
        Waiting,        // We are waiting here
        Success,        // We added the friend
        Fail,           // Friend wasn't added, error occured
        /// <summary>
        /// Last in order, so the default value 0 is Waiting, not None.
        /// </summary>
        None            // Build friend code placeholder
    }
}
