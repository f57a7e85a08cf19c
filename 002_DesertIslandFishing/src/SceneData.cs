/*
 * Static layout and look settings for scenes: the pixel scale, the background colour for each
 * island, and sizes and positions for UI rows, columns and icon text. Most methods branch on
 * SEngine.Orientation.IsLandscape and apply screen-ratio multipliers from Sengine, so their
 * results depend on the current orientation and screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing
{
    class SceneData
    {

        /// <summary>
        /// Grows a size by Extra on both axes. In landscape each axis uses its own screen-ratio
        /// multiplier. In portrait, Extra is first matched to the rotation, and the Y part is
        /// further scaled by the portrait width multiplier.
        /// </summary>
        internal static Vector2 AddBorder(Vector2 startninggSize, float Extra)
        {
            if (SEngine.Orientation.IsLandscape)
            {
                startninggSize += new Vector2(Extra * Sengine.ScreenRationReductionMultiplier.Y,
                    Extra * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }
            else//portrait
            {
                

                startninggSize += new Vector2(
                    SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(Extra, false),
                    SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(Extra, false) * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
            }

            return startninggSize;
        }

        /// <summary>
        /// Base pixel multiplier. Rod uses it as its draw scale, and GetPixelScaleForRotation
        /// adjusts it for orientation.
        /// </summary>
        internal static float PixelScale = 3;
        internal static float RetroPixelSize = 12;

        internal static float GetPixelScaleForRotation()
        {
            return OrientationMath.GetScaleToMatchRotation(PixelScale, false);
        }

        /// <summary>
        /// Sets the clear colour for the current island, converting 0-255 channel values to the 0-1
        /// range; for example, 255 becomes 1.0. An island without a case keeps the previous colour.
        /// </summary>
        internal static void SetBGColours()
        {
            switch (DesertIslandFishing.GameFlags.GetIslandName())
            {

                case WorldRenderer.Island.IslandName.AntarticaIsland:

                    Game1.ClsCLR.SetAllColours(230f / 255f, 237f / 255f, 244f / 255f);

                    break;
                case WorldRenderer.Island.IslandName.BasicStartingIsland:

                    Game1.ClsCLR.SetAllColours(105f / 255f, 207f / 255f, 219f / 255f);

                    break;

                case WorldRenderer.Island.IslandName.CoralIsland:

                    Game1.ClsCLR.SetAllColours(237f / 255f, 254f / 255f, 254f / 255f);

                    break;
                case WorldRenderer.Island.IslandName.SwampIsland:

                    Game1.ClsCLR.SetAllColours(218f / 255f, 164f / 255f, 92f / 255f);

                    break;

                case WorldRenderer.Island.IslandName.KiribatiIsland:

                    Game1.ClsCLR.SetAllColours(147f / 255f, 190f / 255f, 224f / 255f);

                    break;

                case WorldRenderer.Island.IslandName.VikingIsland:

                    Game1.ClsCLR.SetAllColours(255f / 255f, 205f / 255f, 120f / 255f);

                    break;

                case WorldRenderer.Island.IslandName.TreasureIsland:

                    Game1.ClsCLR.SetAllColours(217f / 255f, 199f / 255f, 134f / 255f);

                    break;
            }
        }

        /// <summary>
        /// Returns 0.25 in landscape and 0.35 in portrait.
        /// </summary>
        internal static float GetWIdthForPixonaSkillsColumn()
        {

            if (SEngine.Orientation.IsLandscape)
            {
                return 0.25f;
            }
            else
            {
                return 0.35f;
            }
        }
                internal static float GetShopIconSizeMultplier()
        {   
                return 0.5f;
        }

        /// <summary>
        /// Both orientations add 19, so the result is always 85.
        /// </summary>
        public static float GetYBaseeForDetailView()
        {
            float Pos = 66;
                if (SEngine.Orientation.IsLandscape)
                {
                    Pos = Pos + 19;
                }
                else//portrait
                {
                    Pos = Pos + 19;
                }

            return Pos;
        }

        /// <summary>
        /// Fills the heading position, bottom-right position and text scales for an icon frame
        /// through ref parameters. Landscape scales positions and text by ScaleFactorForSteam, then
        /// stretches Y by the upward screen ratio. Portrait uses wider fixed positions and scales
        /// only the Y values and the text scale by the portrait multiplier. TScale2 always equals
        /// Tscale.
        /// </summary>
        internal static void GetTextPositionsForIconFrames(ref  Vector2 TopLeftPos, ref Vector2 BottomRightPos, ref float Tscale, ref float TScale2
                ,bool SetHeadingToLowerPosition=false)
        {
            if (SetHeadingToLowerPosition)
            {
                TopLeftPos = new Vector2(-90, 50);

            }
            else
            {
                TopLeftPos = new Vector2(-90, -90);
            }


            BottomRightPos = new Vector2(91, 70);
            Tscale = OrientationMath.GetScaleToMatchRotation(3f, false);
            if (SEngine.Orientation.IsLandscape)
            {
                Tscale = Tscale * FlagSettings.ScaleFactorForSteam;

                TopLeftPos = TopLeftPos * FlagSettings.ScaleFactorForSteam;
                BottomRightPos = BottomRightPos * FlagSettings.ScaleFactorForSteam;

                BottomRightPos.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                TopLeftPos.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else//ad space on top
            {
                BottomRightPos = new Vector2(135, 60);

                BottomRightPos.Y *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

                Tscale = Tscale * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

                if (SetHeadingToLowerPosition)
                {
                    TopLeftPos = new Vector2(-135, 47);

                }
                else
                {
                    TopLeftPos = new Vector2(-135, -75);
                }

                    TopLeftPos.Y *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }

            TScale2 = Tscale * 1;
        }

        /// <summary>
        /// Row height is 210 in landscape and 173 in portrait, each scaled by the matching screen
        /// multiplier.
        /// </summary>
        internal static float GetRowSize()
        {
                if (SEngine.Orientation.IsLandscape)
                {
                    return 210*Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
                else//portrait
                {
 
                    return 173 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                }
            

        }

        /// <summary>
        /// ScaleMultX10 is ten times the scale, but only 5 is recognised, meaning half size; any
        /// other value uses full size. For example, portrait with a trade summary and 5 gives 319 *
        /// 0.5 = 159.5.
        /// </summary>
        internal static float GetHorzontalSpace(bool IsForTradeSummary = false, int ScaleMultX10=10)
        {
            float TmpScale = 1f;
            if (ScaleMultX10 == 5)
            {
                TmpScale = 0.5f;
            }
            if (SEngine.Orientation.IsLandscape)
            {
                if (IsForTradeSummary)
                {
                    return 220          *TmpScale;
                }
                return 210      * TmpScale;
            }
            else//portrait
            {
                if (IsForTradeSummary)
                {
                    return 319      * TmpScale;
                }
                return 300          * TmpScale;
            }
        }
    }
}
