/*
 * Named colours that FrameInterface.SetColour(UIColour) accepts.
 */
namespace Spring.UI.Colour
{
    public enum UIColour
    {
        RED,
        GREEN,
        BLUE,
        WHITE,
        BLACK,
        BROWN,
    }
}
