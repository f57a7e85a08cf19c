/*
 * A back control for the PalmPilot screens. It reports true when the device back input was tapped,
 * and otherwise returns whatever the on-screen back button's update returns.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.PalmPilot
{
    class HomeIcon
    {
        GeneralUI.GameHUD.IconButton iconbutton;
        Vector2 Location;
        TackleBox.ProductPage.AmaBackButton amabck;
        public HomeIcon(Player player)
        {
            amabck = new TackleBox.ProductPage.AmaBackButton();
        }
        public bool UpdateHomeIcon(Player player, float DeltaTime, Vector2 Offset)
        {
            if (player.inputmap.BackTapped)
            {
                // The tap is cleared here so it is consumed once and not seen again by later code.
                player.inputmap.BackTapped = false;
                return true;
            }

            return amabck.UpdateAmaBackButton( player, Offset);

        }
        public void DrawHomeIcon( Vector2 ExtraOffset)
        {
            amabck.DrawAmaBackButton( ExtraOffset);
        }
        public void SetPositionsOnRotate()
        {
            // The left offset is 50 times the vertical screen ratio in landscape and 30 times the
            // portrait reduction multiplier in portrait. It is added to the task bar height and
            // top space.
            float LeftOffset = 50f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y ;
            if (!SEngine.Orientation.IsLandscape)
            { 
                LeftOffset = 30f * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant; }

            amabck.SetPositionsOnRotate(GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight + GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + LeftOffset);
        }
    }
}
