namespace Spring.UI
{
    /// <summary>
    /// List of subpanels for the side panel slider controller MainSubPanelController
    /// </summary>
    public enum SubPanelState
    {
        /// <summary>
        /// Order matches the panel sequence used by the slider controller.
        /// </summary>
        SOCIAL_LOGIN,
        DISPLAY_NAME,
        FRIENDS_LIST,
        ADD_FRIENDS_LIST,
        FRIEND_CODE,
        SIGN_IN_MESSAGE,

        /// <summary>
        /// Number of subpanels, usable to size per-panel arrays.
        /// </summary>
        COUNT
    }
}
