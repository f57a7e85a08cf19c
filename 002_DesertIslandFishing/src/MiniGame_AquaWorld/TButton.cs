/*
 * Menu button for one of two players that rises into place and shows an animated arrow while
 * selected. The lerper drives a vertical offset of 512 times its value, so the button draws 512
 * units lower at value 1 and at its own position at 0. Player 1 is given a longer delay than
 * player 0. Player 0 starts selected, and SetRect chooses among four sprite rectangles by
 * selection and player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Rendering;
namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class TButton : GameObject
    {
        bool Selected;
        /// <summary>
        /// Static, so every constructor replaces it: all buttons share the arrow made by the last
        /// one, and updates from any selected button advance the same animation.
        /// </summary>
        static AnimatedGameObject ArrowThing;
        int ThisPlayerIndex;
        LerpHandler_Float lerper;
        public TButton(int _PlayerIndex)
        {
            ThisPlayerIndex = _PlayerIndex;
            ArrowThing = new AnimatedGameObject();
            ArrowThing.IsAnimating = true; 
            ArrowThing.SetUpAnimation(new Rectangle(390, 594, 3, 5), 4, false, 0.15f, 0.15f, Game1.Rnd, false, 0);
            ArrowThing.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            // The extra 11.5 on the origin shifts the arrow sideways from the button's location.
            ArrowThing.DrawOrigin.X += 11.5f;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3, false);
            lerper.SetDelay(0.3f);
            if (_PlayerIndex == 1)
            {
                lerper.SetDelay(0.5f);
            }
            SetRect(_PlayerIndex == 0);
        }
        public void SetRect(bool _Selected)
        {
            Selected = _Selected;
            if (Selected)
            {
                if (ThisPlayerIndex == 0)
                {
                    DrawRect = new Rectangle(352, 609, 39, 7);
                }
                else
                {
                    DrawRect = new Rectangle(352, 601, 39, 7);
                }
            }
            else
            {
                if (ThisPlayerIndex == 0)
                {
                    DrawRect = new Rectangle(392, 610, 41, 9);
                }
                else
                {
                    DrawRect = new Rectangle(392, 600, 41, 9);
                }
            }
            // The selected and unselected sprites differ in size (39 by 7 against 41 by 9), so the
            // origin is recentred after each swap.
            SetDrawOriginToCentre();
        }
        public void UpdateTButton(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            if (Selected)
            {
                ArrowThing.UpdateAnimation(DeltaTime);
            }
        }
        public void DrawTButton(Vector2 Offset)
        {
            Offset.Y += (512f * lerper.Value);
            if (Selected)
            {
                ArrowThing.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, vLocation + Offset);
            }
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(8, false);
            ArrowThing.scale = scale;
        }
    }
}
