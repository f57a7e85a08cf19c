using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Journal.SelfHelpBookEarned
{
    /// <summary>
    /// Where the self-help book picture sits on the Device sheet.
    /// </summary>
    class SelfHelpBookData
    {
        internal static Rectangle GetSelfHelpRectangle()
        {
            return new Rectangle(0, 0, 90, 101);
        }
    }
}
