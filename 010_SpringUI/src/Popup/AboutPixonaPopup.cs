/*
 * Shows a fixed two-line about message with a single OK button that dismisses the popup.
 */
using Spring.UI.Localization;
using Spring.UI.Themes;


namespace Spring.UI.Popup
{
    class AboutPixonaPopup : PopupDialogBase
    {
        public AboutPixonaPopup() : base("")
        {
            System.Text.StringBuilder aboutStr = new System.Text.StringBuilder();
            aboutStr.Append("About Pixona~");
            aboutStr.Append("It's a universe created by Aldezo!");
            AddButton(TextDB.GetText(StringID.OK), true);
            string AboutText = aboutStr.ToString();
            if (ThemeManager.CurrentTheme.RenderTextInCaps)
            {
                AboutText = AboutText.ToUpper();
            }
            // The OK button was added first, so its layout pass ran with an empty message;
            // SetMessage lays out again with the real text.
            SetMessage(AboutText);
        }
    }
}
