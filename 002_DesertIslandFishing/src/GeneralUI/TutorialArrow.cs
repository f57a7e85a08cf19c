/*
 * Draws a bobbing arrow sprite whose anchor sits at a point the caller gives, for pointing at
 * things during a tutorial. The constructor picks a sideways or upright sprite and origin, and can
 * turn the arrow by half a turn. UpdateTutorialArrow advances a sine timer into YOffset each
 * frame. DrawTutorialArrow turns YOffset into a pixel offset along the arrow's axis.
 * SetPositionsOnRotate resets the scale and bob distance after an orientation change.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace DesertIslandFishing.GeneralUI
{
    class TutorialArrow : GameObject
    {
        /// <summary>
        /// Running phase for the sine oscillator; it is passed by ref so OscillateWithSin advances
        /// it on each update.
        /// </summary>
        float Timer;
        LerpHandler_Float introlerper;
        float YOffset;
        bool IsSideWays;
        /// <summary>
        /// Invert is 1 or -1 and flips the bob direction to match Rotate180. BobMult is the bob
        /// distance in pixels per unit of YOffset.
        /// </summary>
        float Invert, BobMult;
        public TutorialArrow(bool _ISideways, bool _Invert=false)
        {
            BobMult = 10;
            Invert = 1;
            IsSideWays = _ISideways;

            SetAlpha(false, 0.1f, 0, 1);

            if (IsSideWays)
            {
                DrawRect = new Rectangle(379, 129, 8, 13);
                // The sideways sprite is anchored at its right edge and the upright one at its
                // bottom edge, so the point passed to DrawTutorialArrow lands on that edge.
                SetDrawOriginToPoint(DrawOriginPosition.RightCentre);
            }
            else
            {
                DrawRect = new Rectangle(388, 129, 13, 8);
                SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            }

            scale = 6;
            bActive = true;

            if (_Invert)
            { 
                Invert = -1;
                Rotate180();
            }
        }

        public void Rotate180()
        {
            Rotation = 3.14159f;
        }

        public void UpdateTutorialArrow(float DeltaTime)
        {
            if (bActive)
            {
                YOffset = SinOscillator.OscillateWithSin(ref Timer, 1, DeltaTime);
                UpdateColours(DeltaTime);
            }

        }
        public void DrawTutorialArrow(Vector2 TipLocation, bool IsInWorldSpace)
        {
            DrawTutorialArrow(TipLocation, IsInWorldSpace, AssetContainer.pointspritebatchTop);
        }
        public void DrawTutorialArrow(Vector2 TipLocation, bool IsInWorldSpace, SpriteBatch spritebatchtoUse)
        {
            if (bActive)
            {
                // vLocation takes the caller's point, converted from world to screen space when
                // IsInWorldSpace is set.
                vLocation = TipLocation;
                if (IsInWorldSpace)
                {
                    vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(TipLocation);
                }

                Vector2 PositionOffset;
                if (IsSideWays)
                {
                    // The bob runs along X for sideways arrows and along Y otherwise. For example,
                    // YOffset 0.5 with BobMult 10 and Invert -1 gives an offset of -5.
                    PositionOffset = new Vector2(YOffset * BobMult * Invert, 0);
                }
                else
                {
                    PositionOffset = new Vector2(0,YOffset * BobMult * Invert);
                }
                Draw(spritebatchtoUse, AssetContainer.SpriteSheet, PositionOffset);
            }

        }

        public void SetPositionsOnRotate(float BaseScale=6)
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(BaseScale, false);
            BobMult = 10;
            // Landscape halves the bob distance from 10 to 5.
            if (Orientation.IsLandscape)
            {
                BobMult = 5;
            }
        }



    }
}
