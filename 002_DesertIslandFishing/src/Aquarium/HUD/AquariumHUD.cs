/*
 * Shows a back button over the aquarium and reports when the player asks to leave, through the
 * button or the back input, ignoring requests while a screen fade is running.
 */
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using SEngine.Text;
using SEngine;

namespace DesertIslandFishing.Aquarium.HUD
{
    class AquariumHUD
    {
        AmaBackButton backbutton;
        public AquariumHUD()
        {
            backbutton = new AmaBackButton();
            SetPositionsOnRotate();
        }


        public bool UpdateAquariumHUD(Player player)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            bool toReturn = backbutton.UpdateAmaBackButton(player, Vector2.Zero);

            if(player.inputmap.BackTapped)
            {
                toReturn = true;
            }

            // Any non-zero fade alpha cancels the request, so leaving cannot start mid-fade.
            if(Game1.screenfade.fAlpha != 0)
            {
                toReturn = false;
            }
            return toReturn;
        }

        public void DrawAquariumHUD()
        {
            backbutton.DrawAmaBackButton(Vector2.Zero);
        }
        public void SetPositionsOnRotate()
        {
            backbutton.SetPositionsOnRotate(50);
        }
    }
}
