/*
 * Draws a product name in blue, taking the visible text from a StringScroller sized to the width
 * it is given. SetPositionsOnRotate builds the scroller for the current width and scale. It must
 * run before UpdateProductName, which advances the scroller and reads its current string.
 */
using System.Text;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.TackleBox.RowContainer.Products.Text
{
    class ProductName : GameObject
    {
        SEngine.Text.StringScroller scoller;
        string DrawThis, FullName;

        public ProductName(string Name)
        {
            FullName = Name;
            SetAllColours(ColourData.AmazoniantextTextBlue);
        }

        public void UpdateProductName(float dt)
        {
            scoller.UpdateStringScroller(dt);
            DrawThis = scoller.GetString();
            
        }
        public void DrawProductName(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(DrawThis, scale,
                vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch,false,false);
        }

        public void SetPositionsOnRotate(Vector2  MaxWidth, Vector2 Position)
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
                // The width is divided by scale to get unscaled text units. Only MaxWidth.X is
                // used.
                scoller = new SEngine.Text.StringScroller((MaxWidth.X-20*FlagSettings.ScaleFactorForSteam)/scale, FullName,AssetContainer.springFont,1f/0.4f,1,0.2f,0.2f);
            }
            else
            {
                // For example, in portrait a MaxWidth.X of 200 at scale 3 gives (200-20)/3-5.75 =
                // 54.25.
                scoller = new SEngine.Text.StringScroller((MaxWidth.X-20)/scale-5.75f, FullName,AssetContainer.springFont);
            }
            DrawThis = scoller.GetString();
            vLocation = Position;
           
        }
    }
}
