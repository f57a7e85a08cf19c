/*
 * Draws an island name as drop-shadowed text. IslandName.Count stands for a localized fallback
 * text in dark grey; every other island shows its name in black. SetPositionOnRotate sets the
 * scale and position. Call it before GetTextHeight, because the height uses the current scale.
 */
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
namespace DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo
{
    class IslandNameText : GameObject
    {
        string TextToDraw;
        public IslandNameText(IslandName islandname)
        {
            // Count is used here as a special value rather than a real island.
            if (islandname == IslandName.Count)
            {
                TextToDraw = Localization.GetText(1698);
                SetAllColours(0.2f, 0.2f, 0.2f);
            }
            else
            {
                TextToDraw = IslandData.GetIslandNameToString(islandname);
                SetAllColours(0f, 0f, 0f);
            }
        }
        
        public void UpdateIslandName()
        {
             
        }

        public void DrawIslandName(Vector2 Offset, float extraXOffsetForLandscape = 0)
        {
            Vector2 NextOffset = Offset;;

            // The optional extra shift is applied only along X, and is added on top of vLocation
            // and Offset.
            NextOffset += new Vector2(extraXOffsetForLandscape, 0);

            TextFunctions.DrawTextWithDropShadow(TextToDraw, scale, vLocation + NextOffset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }

        public void SetPositionOnRotate(bool isForMap = false)
        {
            scale = OrientationMath.GetScaleToMatchRotation(3, false);

            // Map use always takes the portrait-style placement at (0, 77), even in landscape.
            // Other landscape use multiplies the scale by both the Steam and product-page factors
            // and draws at the origin.
            if (Orientation.IsLandscape && !isForMap)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
                scale *= FlagSettings.extraScaleForProductPage;
                vLocation = Vector2.Zero;
            }
            else
            {
                vLocation.X = 0;
                vLocation.Y = 77;
            }
        }

        public float GetTextHeight()
        {
            // The measured font height times the current scale; this value changes after each
            // rotation.
            return SpringFontUtil.MeasureString(TextToDraw, AssetContainer.springFont).Y * scale;
        }
    }
}
