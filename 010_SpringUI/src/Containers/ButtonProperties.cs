using Microsoft.Xna.Framework;

namespace Spring.UI.Containers
{
    /// <summary>
    /// Look and place of one button in a table's bottom button bar (DisplayBlockBtnManager).
    /// </summary>
    internal class ButtonProperties
    {
        public Vector3 buttonColour;
        public float xPos;
        public string text;
        public Vector3 textColour;
        public Rectangle drawRect;

        public ButtonProperties(Vector3 _buttonColour, float _xPos, string _text, Vector3 _textColour, Rectangle _drawRect)
        {
            buttonColour = _buttonColour;
            xPos = _xPos;
            text = _text;
            textColour = _textColour;
            drawRect = _drawRect;
        }
    }
}
