/*
 * Draws a coloured rectangle with a border behind it, used as the backing for shop deal tiles.
 * Both the inner and outer parts scale the white-pixel sprite to the sizes found by
 * SetPositionsOnRotate. Those sizes depend on orientation, on whether the tile is a shop tile and
 * on whether it is double height. SetPositionsOnRotate also returns the vertical step the caller
 * should use between tiles. For a great deal, UpdateDealFrame cycles the inner colour every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using TaldeVan;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Shop.DealIcons
{
    class DealFrame : GameObject
    {
        #region Variables
        /// <summary>
        /// Inner rectangle size; OuterVSCale is that size plus the border.
        /// </summary>
        Vector2 VSCale;
        Vector2 OuterVSCale;
        public GameObject Outer;
        bool ShopFrame;
        bool IsBigFrame;
        bool ISGREATDEAL;
        #endregion
        
        #region Constructors
        public DealFrame(bool _ShopFrame = false, bool SpecialBigTile = false, bool _ISGREATDEAL = false)
        {
            IsBigFrame = SpecialBigTile;
            ShopFrame = _ShopFrame;
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            // Inner colour, the same blue the great-deal colour cycle uses as its first colour.
            SetAllColoursfromBytes(48, 162, 181);
            Outer = new GameObject();
            ((BObject)Outer).SetAllColours(ColourData.DealFrameBlue);
            Outer.DrawRect = Game1.WHitePixelRect;
            Outer.SetDrawOriginToCentre();

            ISGREATDEAL = _ISGREATDEAL;
        }

        #endregion
        
        #region Public Methods
        public void UpdateDealFrame(float DeltaTime)
        {
            if (ISGREATDEAL)
            {
                // Colour cycle settings are passed again every frame before the colours are
                // advanced by DeltaTime.
                ColourCycle(1, 48f/255f, 162f/255f, 181f/255f, 1, 0.7f, 0);
                ((BObject)this).UpdateColours(DeltaTime);
            }
        }
        
        public void DrawDealFrame(Vector2 Offset, bool MouseOver)
        {
            // When hovered, both rectangles grow by the border thickness (outer minus inner), so
            // the tile swells while keeping its border.
            Vector2 v1 = Vector2.Zero;
            if (MouseOver)
            {
                v1 = OuterVSCale - VSCale;
            }
            // The outer rectangle is drawn first so the inner one covers it and only a border
            // shows.
            Outer.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, OuterVSCale + v1);

            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale + v1);
        }
        
        public float SetPositionsOnRotate()
        {
            // Border thickness for this orientation, then adjusted by an engine multiplier in each
            // case.
            Vector2 v1 = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(5,5), true, true);
            if (Orientation.IsLandscape)
            {
                v1.X *= Sengine.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                v1.X *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }


            float h = 100;
            // Portrait shop tiles start at half height.
            if (ShopFrame && !Orientation.IsLandscape)
            {
                h = 50;
            }


            VSCale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(800, h), true, true);

            if (Orientation.IsLandscape)
            {
                // In landscape the orientation-derived size is discarded: the height is 100 times
                // the engine's upward ratio, and the width is 800.
                VSCale = new Vector2(800, 100);
                VSCale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
              
                VSCale.X = 800;
            }
            

            float returny = 0;
            if (ShopFrame)
            {
                // Shop tiles are half width with a double border. The returned step is measured
                // before any doubling, so a big shop tile still reports a single-height step.
                VSCale.X = 400;
                OuterVSCale = VSCale + v1 * 2;
                // For example, with VSCale.Y = 100 and a border of 5, the step is 100 + 15 = 115.
                returny = VSCale.Y + (v1.Y * 3);

                if (IsBigFrame)
                {
                    VSCale.Y *= 2;
                    OuterVSCale.Y = VSCale.Y + v1.Y * 2;
                }
            }
            else
            {
                if (IsBigFrame)
                {
                    // Outside the shop the height doubles before the step is computed, so big
                    // tiles report a step that includes their doubled height.
                    VSCale.Y *= 2;
                }
                OuterVSCale = VSCale + v1;
                // For example, with VSCale.Y = 100 and a border of 5, the outer height is 105 and
                // the step is 110.
                returny = VSCale.Y + (v1.Y * 2);
            }

            return returny;
        }
        
        #endregion
    }
}
