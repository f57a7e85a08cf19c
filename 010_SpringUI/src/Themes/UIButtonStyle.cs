namespace Spring.UI.Themes
{
    /// <summary>
    /// Defines how which type of button a theme will use
    /// </summary>
    public enum UIButtonStyle
    {
        /// <summary>
        /// Chooses the kind of frame a theme gives its buttons.
        /// </summary>
        SIMPLE,
        NINE_SLICE,
    }
}
