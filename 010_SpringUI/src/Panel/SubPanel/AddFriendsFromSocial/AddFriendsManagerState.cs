namespace Spring.UI.Panel.SubPanel.AddFriendsFromSocial
{
    /// <summary>
    /// State for the AddFriendsFromSocialManager. This lets it know which content to render
    /// </summary>
    internal enum AddFriendsManagerState
    {
        /// <summary>
        /// Selects which content the manager renders.
        /// </summary>
        CHOOSE_SOURCE,
        ADDING_FRIENDS
    }
}
