/*
 * Draws a bordered box as two centred white-pixel sprites: a grey one and a white one, both built
 * in the constructor. The grey sprite is scaled a little larger than the white one and drawn
 * first, so it shows as a frame. Both scales are worked out only in SetPositionsOnRotate, so that
 * method must run before the first DrawTradeFrame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI
{
    class TradeFrame
    {
        GameObject WhiteBox;
        GameObject GreyBox;

        /// <summary>
        /// Until SetPositionsOnRotate runs, both scale fields stay at zero and nothing visible is
        /// drawn.
        /// </summary>
        Vector2 WhiteBoxScale;
        Vector2 GrayBoxScale;

        Vector2 BaseSize;

        public TradeFrame(Vector2 Size)
        {
            BaseSize = Size;
            WhiteBox = new GameObject();
            WhiteBox.DrawRect = Game1.WHitePixelRect;
            WhiteBox.SetDrawOriginToCentre();
            WhiteBox.SetAllColours(Vector3.One);

            GreyBox = new GameObject();
            GreyBox.DrawRect = Game1.WHitePixelRect;
            GreyBox.SetDrawOriginToCentre();

            GreyBox.SetAllColours(ColourData.TradeScreenGray);
        }
        /// <summary>
        /// Border recolours the grey box and Centre the white one, replacing the constructor's
        /// white and TradeScreenGray.
        /// </summary>
        public void SetFrameColours(Vector3 Border, Vector3 Centre)
        {
            GreyBox.SetAllColours(Border);
            WhiteBox.SetAllColours(Centre);
        }
        public void DrawTradeFrame(Vector2 Offset)
        {
            // Grey goes first and is larger, so the white box covers its middle and only a rim of
            // grey stays visible.
            GreyBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, GrayBoxScale);
            WhiteBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, WhiteBoxScale);
        }
        /// <summary>
        /// In portrait the width comes from the rotation scale and the height is derived from that
        /// width in BaseSize's proportion, so the box keeps its proportions.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            WhiteBoxScale = BaseSize;
            if (Orientation.IsLandscape)
            {
                // In landscape the width stays BaseSize.X and only the height is stretched by the
                // screen ratio.
                WhiteBoxScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                float xscale = OrientationMath.GetScaleToMatchRotation(BaseSize.X, false);

                // Example: with BaseSize (240, 50) and xscale 200, the height is 200 * 50 / 240 ≈
                // 41.7 before the reduction multiplier is applied.
                WhiteBoxScale = new Vector2(xscale, xscale * BaseSize.Y / BaseSize.X * Sengine.ScreenRationReductionMultiplier.Y);
            }
            // The grey scale is the white scale widened by a border of 4 through
            // SceneData.AddBorder.
            GrayBoxScale = SceneData.AddBorder(WhiteBoxScale, 4);
        }

    }
}
