/*
 * Draws the tappable frame behind a journal set entry: a grey border box and a white box tinted
 * with the set's category colour. When a controller selects the entry, it adds a black outline
 * behind and a faint white highlight on top. The grey, black and highlight boxes and both box
 * sizes are static, so every frame shares them, and SetPositionsOnRotate on any instance resizes
 * all of them. CheckTaps turns touch hover followed by release, or a controller confirm, into a
 * press.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System.Xml.Linq;

namespace DesertIslandFishing.Journal.Entries.SetEntry
{
    class SetEntryFrame
    {
        /// <summary>
        /// Only the white box belongs to each instance, because its colour comes from the category.
        /// </summary>
        GameObject WhiteBox;

        static GameObject GreyBox, BlackBox, WhiteBoxHighlight;

        static Vector2 WhiteBoxScale;

        static Vector2 GrayBoxScale;

        Vector3 Clr;
        Vector2 SelectedScale;

        public SetEntryFrame()
        {
            WhiteBox = new GameObject();
            WhiteBox.DrawRect = Game1.WHitePixelRect;
            WhiteBox.SetDrawOriginToCentre();
            WhiteBox.SetAllColours(Vector3.One);

            // The first instance creates the shared boxes, and later instances reuse them.
            if (GreyBox == null)
            {
                GreyBox = new SEngine.GameObject();
                GreyBox.DrawRect = Game1.WHitePixelRect;
                GreyBox.SetDrawOriginToCentre();
                GreyBox.SetAllColours(ColourData.TradeScreenGray);


                BlackBox = new SEngine.GameObject();
                BlackBox.DrawRect = Game1.WHitePixelRect;
                BlackBox.SetDrawOriginToCentre();
                BlackBox.SetAllColours(0, 0, 0);


                WhiteBoxHighlight = new SEngine.GameObject();
                WhiteBoxHighlight.DrawRect = Game1.WHitePixelRect;
                WhiteBoxHighlight.SetDrawOriginToCentre();
                WhiteBoxHighlight.SetAllColours(Vector3.One);
                WhiteBoxHighlight.SetAlpha(0.2f);
            }

        }

        public void SetColourForSet(masterFishCategory mastercat)
        {
            Clr = ColourData.GetCategoryColour(mastercat);

            WhiteBox.SetAllColours(Clr);
        }

        public bool CheckTaps(Player player, Vector2 Offset, Vector2 location, bool ControllerSelected,  ref bool MouseOver, bool DraggingCurrently_CancelMouseOver)
        {
            bool ReturnValue = false;

            // Touch is checked only while the horizontal offset is exactly zero; any other offset
            // clears hover.
            if (Offset.X ==0)
            {
                // A press fires when hover was already set before this call and the first touch
                // location's X is now negative. Hover is then cleared so the press fires once.
                if (MouseOver)
                {
                    if (player.player.touchinput.MultiTouchTouchLocations[0].X < 0)
                    {
                        ReturnValue = true;
                        MouseOver = false;
                    }

                
                }

                // A positive X updates hover by testing the touch point against an area the size
                // of the grey box at the frame's location. An X of exactly zero leaves hover
                // unchanged.
                if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
                {
                    MouseOver = SEngine.MathStuff.CheckPointCollision(true, Offset + location, 1, GrayBoxScale.X, GrayBoxScale.Y, player.player.touchinput.MultiTouchTouchLocations[0]);


                    // While dragging, hover is forced off, so releasing a drag doesn't press the
                    // frame.
                    if (DraggingCurrently_CancelMouseOver)
                    {
                        MouseOver = false;
                    }
                }
            }
            else
            {
                MouseOver = false;
            }



            // A controller confirm presses the frame regardless of touch state.
            if (ControllerSelected && player.inputmap.ConfirmPressed)
            {
                ReturnValue = true;
            }
            

            return ReturnValue;
        }

        public void DrawSetEntryFrame(Vector2 Offset, bool ControllerSelected)
        {         
            if (ControllerSelected)
            {
                // Drawn behind the grey box and larger by SelectedScale, so only its edge shows,
                // as an outline.
                BlackBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,GrayBoxScale+ SelectedScale);
            }
            GreyBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, GrayBoxScale);

            WhiteBox.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, WhiteBoxScale);

            if (ControllerSelected)
            {
                WhiteBoxHighlight.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, WhiteBoxScale);
            }

        }

        public float GetHalfHeight()
        {
            // Returns zero until SetPositionsOnRotate has run on some instance.
            return GrayBoxScale.Y * 0.5f;
        }

        public Vector2 GetFrameScale()
        {
            return GrayBoxScale;
        }


        public  Vector2 RecalculateGrayExtra(bool forSetEntry = false)
        {
            if (!forSetEntry)
            {
                // Divides the reference resolution by the screen resolution per axis and
                // multiplies by 2, or by 4 for a set entry. For example, a reference of 1920 by
                // 1080 on a 960 by 540 screen gives (4, 4) or (8, 8).
                return (2 * SEngine.Sengine.ReferenceScreenRes) / SEngine.Game1.ScreenResolution;
            }
            else
            {
                return  (4 * SEngine.Sengine.ReferenceScreenRes) / SEngine.Game1.ScreenResolution;
            }
            
        }

        public void SetPositionsOnRotate(float ScaleMult, bool forSetEntry = false)
        {
            float WhiteBoxScaleNum = 190;
               
            WhiteBoxScale = new Vector2(WhiteBoxScaleNum, WhiteBoxScaleNum);

                                
            if (SEngine.Orientation.IsLandscape)
            {
                WhiteBoxScale = WhiteBoxScale * FlagSettings.ScaleFactorForSteam;
                WhiteBoxScale.Y = WhiteBoxScale.Y * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
                WhiteBoxScale = WhiteBoxScale * ScaleMult;

                GrayBoxScale = WhiteBoxScale;


                var ExtraSpace = RecalculateGrayExtra(forSetEntry);
                // In landscape, the grey margin is also scaled by the Steam factor and doubled.
                GrayBoxScale = GrayBoxScale + ExtraSpace * FlagSettings.ScaleFactorForSteam * 2;
            }
            else
            {
                WhiteBoxScale = new Vector2(210, 210);

                WhiteBoxScale.X = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(WhiteBoxScale.X);
                WhiteBoxScale.Y = WhiteBoxScale.X;
                // The portrait height gets the reduction multiplier twice: once here and again
                // when the whole vector is scaled below.
                WhiteBoxScale.Y = WhiteBoxScale.Y * (SEngine.Sengine.BaseDownwardsDifferentialBetweenRotations);
                WhiteBoxScale.Y = WhiteBoxScale.Y * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;

                WhiteBoxScale = WhiteBoxScale * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                WhiteBoxScale = WhiteBoxScale * ScaleMult;

                GrayBoxScale = WhiteBoxScale;


               var ExtraSpace = RecalculateGrayExtra(forSetEntry);
                GrayBoxScale = GrayBoxScale + ExtraSpace;
                               
            }

            
            // Sets the outline thickness: 3 units wide, with the height scaled by the portrait
            // upward ratio.
            SelectedScale = new Vector2(3, 3 * SEngine.Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y);
        }
    }
}
