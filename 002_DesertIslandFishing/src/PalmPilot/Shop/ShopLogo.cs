/*
 * Draws the shop heading banner and reserves its slot at the top of the deal list.
 * SetPositionsOnRotate measures a header DealFrame, advances the shared height by that frame's
 * height and puts the banner halfway down it at X 512. The banner slides horizontally by the lerp
 * value times 1024, the same way as DealStrip.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing.PalmPilot.Shop
{
    class ShopLogo:SEngine.GameObject
    {
        /// <summary>
        /// Only used here to measure the header height.
        /// </summary>
        DesertIslandFishing.PalmPilot.Shop.DealIcons.DealFrame dealframe;


        Vector2 VLoc;

        string Text;
        float Drawdelay;

        SEngine.LerpHandler_Float lerper;
        public ShopLogo()
        {
            dealframe = new DealIcons.DealFrame(true, false, false);
            Text = SEngine.Localization.Localization.GetText(Localization.Text.SHOP);
            Text = Text.ToUpper();

            dealframe.SetAllColours(0.827451f, 0.827451f, 0.827451f);

            this.dealframe.Outer.SetAllColours(ColourData.DealFrameWhite);

            DrawRect = new Rectangle(681, 300, 296, 54);

            this.SetDrawOriginToCentre();

            lerper = new SEngine.LerpHandler_Float();

            lerper.SetLerp(true, 1, 0, 3, false);
            SetAllColoursfromBytes(231, 162, 62);


        }
        public void SetDrawDelay(float _Drawdelay)
        {
            Drawdelay = _Drawdelay;
        }

        public void UpdateShopLogo(float DeltaTime)
        {

            // The delay counts down but, unlike DealStrip, it does not hold back the lerp or the
            // drawing.
            if (Drawdelay > 0)
            {
                Drawdelay -= DeltaTime;
            }

            lerper.UpdateLerpHandler(DeltaTime);

        }

        public void DrawShopLogo(Vector2 Offset)
        {

            Offset.X += lerper.Value * 1024;

            Draw(AssetContainer.pointspritebatch, AssetContainer.BannerSheet, Offset + VLoc + vLocation);
        }

        public void SetPositionsOnRotate(ref float HeightBase)
        {
            VLoc.X = 1024 / 2;

            float sheight = dealframe.SetPositionsOnRotate();

            // Example: a header height of 120 sets VLoc.Y to 60 and advances HeightBase by 120.
            HeightBase += sheight * 0.5f;

            VLoc.Y = sheight * 0.5f;

            HeightBase += sheight * 0.5f;

            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2, false);

            // Portrait replaces this with 4 and halves the scale. Landscape scales the 8 by the
            // screen ratio.
            vLocation.Y = 8;

            if (Orientation.IsLandscape)
            {
                vLocation.Y *= Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                scale *= 0.5f;
                vLocation.Y = 4;
            }

        }
    }
}
