/*
 * Runs a horizontal strip of MicroButtons that slides up from a bottom edge given by the caller's
 * offset, driven by one float lerp where 1 is hidden and 0 is shown. LerpOn and LerpOff set the
 * target. Each update advances the lerp, hit-tests every button at the slid position and swallows
 * taps that land on the strip, and draw repeats the same offset maths. The bar height is set by
 * SetPositionsOnRotate and passed to each button, and must be set again after an orientation
 * change.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;

namespace Spring.UI.Containers
{
    /// <summary>
    /// Bar of buttons that slides in at the table bottom; lerp value 1 is hidden and 0 fully shown.
    /// </summary>
    internal class DisplayBlockBtnManager : GameObject
    {
        /// <summary>
        /// Slide amount: 1 leaves the bar fully below the bottom edge, and 0 lifts it by its full
        /// height.
        /// </summary>
        LerpHandler_Float lerper;
        /// <summary>
        /// X is the bar width and Y the bar height from SetPositionsOnRotate; together they are the
        /// draw scale of the white-pixel rectangle.
        /// </summary>
        Vector2 VScale = new Vector2();
        List<MicroButton> microbuttons;

        public DisplayBlockBtnManager(Vector3 Clr, Rectangle WhitePixelRect, float Width = 1024)
        {
            VScale.X = Width;
            DrawRect = WhitePixelRect;
            SetAllColours(Clr);
            SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            lerper = new LerpHandler_Float();
            // Starts at 1, so the bar is hidden until LerpOn.
            lerper.SetLerp(true, 1, 1, 3, false);
            microbuttons = new List<MicroButton>();
            // With a top-centre origin, half the width on X puts the bar's left edge at the
            // offset's X.
            vLocation.X = Width * 0.5f;
            // Sets the height before any button is added, so AddButton can hand buttons a valid
            // height.
            SetPositionsOnRotate();
        }

        public void AddButton(Vector3 Clr, float XPos, string Text, Vector3 TextClr, Rectangle WhitePixelRect)
        {
            MicroButton button = new MicroButton(Clr, XPos, Text, TextClr, WhitePixelRect);
            // A new button takes the current bar height at once; later changes reach it through
            // SetPositionsOnRotate.
            button.SetPositionsOnRotate(VScale.Y);
            microbuttons.Add(button);
        }

        public void LerpOn()
        {
            // Restarts the slide only when the bar is not already heading to shown, so calling
            // this every frame does not keep resetting it.
            if (lerper.TargetValue != 0)
            {
                lerper.SetLerp(false, 1, 0, 3, true);
            }
        }

        public void LerpOff()
        {
            if (lerper.TargetValue != 1)
            {
                lerper.SetLerp(false, 0, 1, 3, true);
            }
        }

        /// <summary>
        /// Returns the index of the pressed button, or -1. While the bar shows, taps below its top
        /// edge are moved off screen so the table under it does not get them too.
        /// </summary>
        public int UpdateDisplayBlockBtnManager(Player player, float DeltaTime, Vector2 Offset)
        {
            // Fully hidden and staying hidden: no lerp step, no button update, and taps pass
            // through untouched.
            if (lerper.TargetValue == 1 && lerper.Value == 1)
            {
                return -1;
            }
            lerper.UpdateLerpHandler(DeltaTime);
            // Moves the offset up to the bar's top edge: with height 100 and lerp 0.25, that is 75
            // above the bottom edge.
            Offset.Y -= VScale.Y * (1 - lerper.Value);
            // Then moves down half the height to the row where the centre-origin buttons sit: 50
            // below the top, or 25 above the bottom edge in that example.
            Offset.Y += VScale.Y * 0.5f;
            int buttonpressed = -1;
            for (int i = 0; i < microbuttons.Count; i++)
            {
                // Every button is updated each frame even after one reports a press, so all of
                // them keep their hover state; the last pressed index wins.
                if (microbuttons[i].UpdateMicroButton(DeltaTime, player, Offset))
                {
                    buttonpressed = i;
                }
            }
            if (lerper.Value < 1)
            {
                // Back to the bar's top edge; taps are swallowed only after the buttons have
                // already seen them.
                Offset.Y -= VScale.Y * 0.5f;
                if (player.touchinput.ReleaseTapArray[0].Y > Offset.Y)
                {
                    // The tap checks treat a negative X as no tap, so later readers of
                    // ReleaseTapArray ignore this one.
                    player.touchinput.ReleaseTapArray[0] = new Vector2(-1000, -1000);
                }
            }
            return buttonpressed;
        }

        public void DrawDisplayBlockBtnManager(Vector2 Offset, Texture2D SpriteSheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            // Nothing is drawn while the bar is fully hidden.
            if (lerper.Value < 1)
            {
                Offset.Y -= VScale.Y * (1 - lerper.Value);
                Draw(spritebatch, SpriteSheet, Offset, VScale);
                Offset.Y += VScale.Y * 0.5f;
                for (int i = 0; i < microbuttons.Count; i++)
                {
                    microbuttons[i].DrawMicroButton(Offset, SpriteSheet, springfont, spritebatch);
                }
            }
        }

        public void SetPositionsOnRotate()
        {
            VScale.Y = 100;
            // Portrait uses 80 scaled by the engine's portrait multiplier instead of the fixed
            // 100.
            if (!Orientation.IsLandscape)
            {
                VScale.Y = 80 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            for (int i = 0; i < microbuttons.Count; i++)
            {
                microbuttons[i].SetPositionsOnRotate(VScale.Y);
            }
        }
    }
}
