/*
 * Pairs the rod details text with the rod icon for the current hero's rod and forwards drawing and
 * re-layout to both, drawing the icon after the text.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.TackleBox.TempRodSelector
{
    class RodSelectorManager
    {
        RodIcon rodicon;
        RodDetails roddetails;

        public RodSelectorManager(Player player)
        {
            roddetails = new RodDetails(player);
            // The icon's rod index comes from the inventory.
            rodicon = new RodIcon(player.inventory.GetCurrentHerosRodIndex(player));
            // Needed before drawing: it sets the icon's scale and real position.
            SetPositionsOnRotate();
        }

        public void DrawRodSelectorManager(Vector2 Offset)
        {
            roddetails.DrawRodDetails(Offset);
            rodicon.DrawRodIcon(Offset);
        }

        public void SetPositionsOnRotate()
        {
            roddetails.SetPositionsOnRotate();
            rodicon.SetPositionsOnRotate();
        }
    }
}
