using Microsoft.Xna.Framework;

namespace Spring.UI.Themes
{
    /// <summary>
    /// Colours, button style and text case used by every panel, popup and button.
    /// Colours are 0 to 1 components, as MonoGame colour vectors are.
    /// </summary>
    public class UITheme
    {
        public UIButtonStyle ButtonStyle = UIButtonStyle.SIMPLE;
        public bool RenderTextInCaps = true;

        public Vector3 ButtonColour = new Vector3(0.2f, 0.5f, 0.5f);
        public Vector3 ButtonHighlightColour = new Vector3(0.4f, 0.7f, 0.7f);
        public Vector3 TextColour = Vector3.One;

        public Vector3 PanelColour = new Vector3(0.1f, 0.1f, 0.3f);
        public Vector3 PanelHeaderColour = new Vector3(0.2f, 0.2f, 0.5f);
        public Vector3 PanelHeaderTextColour = Vector3.One;
        public Vector3 BottomBarColour = new Vector3(0.15f, 0.15f, 0.4f);

        public Vector3 PopupFrameColour = new Vector3(0.1f, 0.1f, 0.3f);
        public Vector3 PopupTextColour = Vector3.One;
    }
}
