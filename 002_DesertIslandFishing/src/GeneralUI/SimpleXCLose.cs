/*
 * A small close button that reports when it has been tapped and draws 1.2 times larger while a
 * finger rests on it. UpdateSimpleXCLose sets the MouseOver flag, and DrawSimpleXCLose reads it,
 * so update should run before draw each frame.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI
{
    class SimpleXCLose:GameObject
    {
        bool MouseOver;

        public SimpleXCLose()
        {
            DrawRect = new Rectangle(65, 31, 7, 7);
            DrawRect = new Rectangle(65,39,9,9);
            SetDrawOriginToCentre();
        }

        public bool UpdateSimpleXCLose(Player player, Vector2 Offset)
        {
            // A negative X in the release slot means no tap. A release inside the scaled bounds at
            // location plus Offset counts as a press, and the input is cleared so nothing else
            // acts on the same tap.
            if (player.player.touchinput.ReleaseTapArray[0].X >= 0 && MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]) == true)
            {
                player.ClearAllInput();
                MouseOver = false;
                return true;
            }
            else if(MouseOver == true && player.player.touchinput.MultiTouchTouchLocations[0].X < 0)
            {
                // This branch is reached when the last update left the finger hovering and the
                // primary touch now has a negative X, meaning it has lifted. It counts as a press
                // without checking where the finger was released.
                player.ClearAllInput();
                MouseOver = false;
                return true;
            }

            // The flag is reset on every update, so hovering lasts only while a touch is still
            // inside the bounds.
            MouseOver = false;

            if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0 && MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]) == true)
            {
                MouseOver = true;
            }

            return false;
        }

        public void DrawSimpleXCLose(Vector2 Offset)
        {
            float ModifyScale = 1;
            if(MouseOver == true)
            {
                ModifyScale = 1.2f;
            }
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset, scale * ModifyScale, fAlpha);
        }

        public void SetPositionsOnRotate()
        {
            // Scale depends only on the current orientation, with a base of 4.
            scale = OrientationMath.GetScaleToMatchRotation(4);
        }
    }
}
