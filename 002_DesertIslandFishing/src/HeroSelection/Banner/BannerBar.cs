/*
 * Draws a top banner made of three layers: a solid-colour rectangle stretched across the window, a
 * gradient sprite, and optionally the object's own sprite as a logo. The constructor builds the
 * parts and then calls SetPositionsOnRotate. That method recomputes scales and positions for the
 * current orientation and writes the banner's bottom edge back through YBase, so the caller can
 * stack the next element below it. DrawBanner draws the layers back to front. Only the gradient
 * and logo follow the drag offset.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.HeroSelection.Banner
{
    class BannerBar : GameObject
    {
        GameObject GradientBit;
        GameObject FrameBG;
        Vector2 FrameBGScale;
        bool DrawPixLogo;
        Vector2 ExtraPixOffset;
        public BannerBar(ref float YBase,  bool _DrawPixLogo,bool ShiftSelvanexRight)
        {
            // The gradient sits below the device frame's top space and is shown at three times its
            // 64x42 source size.
            GradientBit = new GameObject();
            GradientBit.scale = 1;
            GradientBit.vLocation.Y += MobileDeviceFrame.TopSpace;
            GradientBit.DrawRect = new Rectangle(0, 0, 64, 42);
            GradientBit.scale = 3;
            DrawRect = new Rectangle(0, 44, 20, 10);
            DrawPixLogo = _DrawPixLogo;

            FrameBG = new GameObject();
            FrameBG.DrawRect = Game1.WHitePixelRect;
            FrameBG.SetAllColours(ColourData.PixonaGreen);
            FrameBG.vLocation.Y = MobileDeviceFrame.TopSpace;
            
            // SetPositionsOnRotate replaces this size on the next line, using WindowWidth and the
            // orientation-dependent gradient scale.
            FrameBGScale = new Vector2(Sengine.ReferenceScreenRes.X -  MobileDeviceFrame.LeftSpace*2, GradientBit.DrawRect.Height*GradientBit.scale);
            SetPositionsOnRotate(ref YBase, ShiftSelvanexRight);

        }

        public void DrawBanner(Vector2 Offset, Vector2 ExtraDragOffset)
        {
            // The background gets only the left-space shift and not ExtraDragOffset, so it stays
            // put while the gradient and logo move with a drag.
            Offset.X += MobileDeviceFrame.LeftSpace;
            // FrameBG is a single white pixel, so FrameBGScale is its drawn size in pixels rather
            // than a multiplier.
            FrameBG.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, FrameBGScale);

            GradientBit.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset+ExtraDragOffset);
            if (DrawPixLogo)
            {
                this.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset + ExtraDragOffset+ExtraPixOffset);
            }

        }

        /// <summary>
        /// Re-run whenever the orientation changes. It resets the logo scale to 5 before applying
        /// the orientation multiplier, so repeated calls do not compound it.
        /// </summary>
        public void SetPositionsOnRotate(ref float YBase,bool ShiftSelvanexRight)
        {
            scale = 5;

            GradientBit.scale=SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
            // The logo is pushed 7 units lower only when it is drawn. Without the logo, every
            // branch below forces the offset to 0.
            float ExtraYoffset =(int)(7);

            ExtraPixOffset = Vector2.Zero;
            if (DrawPixLogo == false)
            {
                ExtraYoffset = 0;
            }

            FrameBGScale = new Vector2(MobileDeviceFrame.WindowWidth, GradientBit.DrawRect.Height * GradientBit.scale);

            if(DrawPixLogo==false)
            {
                // Without the logo, the background is only as tall as the task bar rather than the
                // gradient.
                FrameBGScale = new Vector2(MobileDeviceFrame.WindowWidth, MobileDeviceFrame.TaskBarHeight);
            }
            

            // In portrait, the logo's Y offset and scale are widened by the portrait multiplier,
            // and a logo banner's background height is reduced by the screen ratio.
            if (Orientation.IsLandscape == false)
            {
                ExtraYoffset = 1.5f*Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;


                if(DrawPixLogo)
                {
                    FrameBGScale .Y *= Sengine.ScreenRationReductionMultiplier.Y;
                }

                ExtraYoffset = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(ExtraYoffset, false);

                if(DrawPixLogo==false)
                {
                    ExtraYoffset = 0;
                }
                // The logo sits 20 units from the left, below the top space and the task bar.
                vLocation = new Vector2(20, ExtraYoffset+ MobileDeviceFrame.TopSpace+ MobileDeviceFrame.TaskBarHeight);

           
                scale *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

            }
            else
            {
                if (DrawPixLogo == false)
                {
                    ExtraYoffset = 0;
                }
                vLocation = new Vector2(20, ExtraYoffset + MobileDeviceFrame.TopSpace+ MobileDeviceFrame.TaskBarHeight);



                scale *= Sengine.ScreenRationReductionMultiplier.Y;

            }

            if(ShiftSelvanexRight)
            {
                // ExtraPixOffset is cleared at the start of the method, so the 70-unit shift only
                // applies while this flag is passed.
                ExtraPixOffset.X = 70;
            }


            // For example, with TopSpace 10 and a background height of 126, YBase becomes 136.
            YBase = MobileDeviceFrame.TopSpace+FrameBGScale.Y;

     
        }
    }
}
