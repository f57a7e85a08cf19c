namespace Spring.UI.Themes
{
    /// <summary>
    /// Holds the theme in use. Buttons and frames read it when they are built, so set it before
    /// the UI is created.
    /// </summary>
    public class ThemeManager
    {
        public static UITheme CurrentTheme = new UITheme();
    }
}
