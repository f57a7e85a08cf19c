/*
 * Draws a journal set's category name as orange drop-shadow text. The name comes from
 * JournalManager.SelectedSet and is read only once, in the constructor. SetPositionsOnRotate sets
 * the scale and position, scaling both in landscape by the Steam factor when it is not 1.
 */
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace DesertIslandFishing.Journal.DetailView.J_SetDescriptionAndReward
{
    class J_SetHeading : GameObject
    {
        string Text;
        public J_SetHeading()
        {
            this.SetAllColours(ColourData.TradeScreenOrange);
            Text = FishCategories.GetFishCatagoryName(JournalManager.SelectedSet, false);
        }
        public void DrawJ_SetHeading(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(Text, scale, vLocation + Offset, this.GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4,false);

            vLocation = new Vector2(30, 5);
            if (Orientation.IsLandscape)
            {
                if (FlagSettings.ScaleFactorForSteam != 1)
                {
                    scale *= FlagSettings.ScaleFactorForSteam;
                    // Example: a factor of 1.5 moves the heading from (30, 5) to (45, 7.5).
                    vLocation *= FlagSettings.ScaleFactorForSteam;
                }
            }
            
        }
    }
}
