/*
 * Draws a white panel inside a slightly larger grey one to frame a block of text, in either a
 * full-width or an inset layout. The two box objects are static and built by the first constructor
 * call, so every instance shares them, while each instance keeps its own box sizes and offset.
 * SetPositionsOnRotate sizes both boxes from the paragraph height and window width. It also pushes
 * the caller's running vertical position below the frame and hands back half the frame's height.
 * DrawDescriptionFrame draws grey first so the white box covers all of it but a border.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;
using SEngine.Rendering;
using SEngine.Text;

using DesertIslandFishing.Tutorials;
using SEngine.Objects;

namespace DesertIslandFishing.Journal.DetailView.J_SetDescriptionAndReward
{
    class DescriptionFrame
    {
        /// <summary>
        /// Shared by all instances. The origin is centred in X with Y at 0, so the boxes are
        /// centred on the draw point horizontally and hang down from it.
        /// </summary>
        private static GameObject WhiteBox;
        private static GameObject GreyBox;

        Vector2 WhiteBoxScale = new Vector2();
        Vector2 GrayBoxScale = new Vector2();

        public float FrameBorderTop;

        bool IsFullWidth;
        /// <summary>
        /// Added to the draw offset; only the inset layout sets it.
        /// </summary>
        public Vector2 ExtraOffset;

        public DescriptionFrame(float ParagraphHeight, ref float VerticalPos, bool _IsFullWidth = false)
        {
            IsFullWidth = _IsFullWidth;
            if (WhiteBox == null)
            {
                WhiteBox = new GameObject();
                WhiteBox.DrawRect = Game1.WHitePixelRect;
                WhiteBox.SetDrawOriginToCentre();
                WhiteBox.DrawOrigin.Y = 0;
                WhiteBox.SetAllColours(Vector3.One);

                GreyBox = new GameObject();
                GreyBox.DrawRect = Game1.WHitePixelRect;
                GreyBox.SetDrawOriginToCentre();
                GreyBox.DrawOrigin.Y = 0;
                GreyBox.SetAllColours(ColourData.TradeScreenGray);
                // Starts 2 above the white box, so the 4 extra height shows as 2 above and 2
                // below. SetPositionsOnRotate rewrites this on the shared object for every
                // instance.
                GreyBox.vLocation.Y -= 2;
            }

        }
        public void DrawDescriptionFrame(Vector2 Offset)
        {
            Offset += ExtraOffset;
            if (!IsFullWidth)
            {
                // The inset layout draws 8.5 further left than the full-width one.
                Offset.X -= 8.5f;
            }

            GreyBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, GrayBoxScale);
            WhiteBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, WhiteBoxScale);
            
            
        }
        public void SetPositionsOnRotate(float ParagraphHeight, ref float VerticalPos, ref float HalfHeightDescriptionFrame)
        {
            float ExtraBit = 15f;
            float LandscapeOffset = 68f;

            if (IsFullWidth)
            {
                float ExtraXWidthForSteam;

                if (Orientation.IsLandscape)
                {
                    // Landscape full width leaves 15 on each side, so a 400-wide window gives 370.
                    ExtraXWidthForSteam = GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth - ExtraBit - ExtraBit;

                    WhiteBoxScale = new Vector2(ExtraXWidthForSteam , ParagraphHeight + ExtraBit * FlagSettings.ScaleFactorForSteam);
                    FrameBorderTop = 4 * FlagSettings.ScaleFactorForSteam;
                }
                else
                {
                    // Portrait margins are 15 * 1.6 = 24 per side, so a 400-wide window gives 352.
                    ExtraXWidthForSteam = GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth - (2 * ExtraBit * 1.6f);

                    WhiteBoxScale = new Vector2(ExtraXWidthForSteam , ParagraphHeight + ExtraBit * Sengine.ScreenRationReductionMultiplier.Y);
                    FrameBorderTop = 4;
                }
                GrayBoxScale = WhiteBoxScale;
                // In landscape the border grows with the screen ratio and the Steam factor, and
                // the grey box is raised by half its extra height to keep the border even.
                if (Orientation.IsLandscape)
                {
                    GrayBoxScale += new Vector2(4 * Sengine.ScreenRationReductionMultiplier.Y, 4 * Sengine.ScreenRatioUpwardsMultiplier.Y) * FlagSettings.ScaleFactorForSteam;
                    GreyBox.vLocation.Y = 0 - (4 * Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam) * 0.5f;
                }
                else
                {
                    GrayBoxScale += new Vector2(4, 4);
                    GreyBox.vLocation.Y = -2;
                }
                // Callers chain elements with this: whatever comes next starts below the grey box.
                VerticalPos = VerticalPos + GrayBoxScale.Y;
            }
            else
            {
                WhiteBoxScale = new Vector2(0, 40 + ParagraphHeight + 5);
                float ExtraXWidthForSteam;

                if (Orientation.IsLandscape)
                {
                    ExtraXWidthForSteam = GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth - (LandscapeOffset + (ExtraBit * 3));

                    // The text starts 40 (scaled) below the top, under the heading, so the box is
                    // at least 68 tall and otherwise holds the text plus a 15 margin.
                    WhiteBoxScale = new Vector2(ExtraXWidthForSteam, MathHelper.Max(LandscapeOffset, ParagraphHeight + (40f + ExtraBit) * FlagSettings.ScaleFactorForSteam));
                    FrameBorderTop = 4 * FlagSettings.ScaleFactorForSteam;
                    // Shifts the inset frame right by (68 + 15 + 15) / 2 = 49.
                    ExtraOffset.X = (LandscapeOffset + ExtraBit + ExtraBit) * 0.5f;
                }
                else
                {
                    ExtraXWidthForSteam = GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth - 30;
                    WhiteBoxScale = new Vector2(0, ParagraphHeight + 50f * Sengine.ScreenRationReductionMultiplier.Y * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
                    float tempextra = 70f;
                    // With the portrait multiplier at 1 this is 56. Each 0.1 above 1 adds 7.
                    ExtraOffset.X = 56f - tempextra + (tempextra * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
                    // The width is the window less 145 scaled by the portrait multiplier, e.g. 400
                    // - 145 = 255 at multiplier 1.
                    ExtraXWidthForSteam = GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth - 145 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

                    WhiteBoxScale.X = ExtraXWidthForSteam;
                    FrameBorderTop = 4;
                }
                GrayBoxScale = WhiteBoxScale;
                if (Orientation.IsLandscape)
                {
                    GrayBoxScale += new Vector2(4 * Sengine.ScreenRationReductionMultiplier.Y, 4 * Sengine.ScreenRatioUpwardsMultiplier.Y) * FlagSettings.ScaleFactorForSteam;
                    GreyBox.vLocation.Y = 0 - (4 * Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam) * 0.5f;
                }
                else
                {
                    GrayBoxScale += new Vector2(4, 4);
                    GreyBox.vLocation.Y = -2;
                }
                VerticalPos = VerticalPos + GrayBoxScale.Y;
            }


            // Half the grey height. ExchangeButton uses it to centre itself on the frame.
            HalfHeightDescriptionFrame = GrayBoxScale.Y * 0.5f;
        }
    }
}
