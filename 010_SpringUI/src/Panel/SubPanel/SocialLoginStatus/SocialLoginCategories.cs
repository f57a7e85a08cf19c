namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    /// <summary>
    /// Controls which portion of the login status page should be rendered
    /// </summary>
    internal enum SocialLoginCategories
    {
        /// <summary>
        /// Selects which portion of the login status page renders.
        /// </summary>
        SOCIAL,
        GAMES
    }
}
