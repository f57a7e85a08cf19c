/*
 * Draws a fixed-width button with uppercase centred text. It reports a press either from a
 * released tap inside it or from a touch that leaves the screen after hovering over it.
 * UpdateMicroButton keeps the hover flag that DrawMicroButton uses to draw a raised, larger
 * backing and fade toward a lighter colour. Height and highlight margin come from
 * SetPositionsOnRotate, which the owning bar calls when the button is added and on rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;

namespace Spring.UI.Containers
{
    /// <summary>
    /// A small button that reports a press on tap release, or when a touch that was over it lifts.
    /// </summary>
    internal class MicroButton : GameObject
    {
        Vector2 vScale;
        GameObject textobj;
        string Text;
        /// <summary>
        /// Whether the touch was inside the button at the last update; it is read before being
        /// overwritten, so a lift can be spotted.
        /// </summary>
        bool MouseOver;
        Vector2 SelectionScale;
        /// <summary>
        /// Each channel is 0.3 lighter than the base, so (0.2, 0.4, 0.6) becomes (0.5, 0.7, 0.9).
        /// </summary>
        Vector3 HighlightColour;

        public MicroButton(Vector3 Clr, float XPos, string _Text, Vector3 TxtClr, Rectangle WhitePixelRect)
        {
            Text = _Text.ToUpper();
            DrawRect = WhitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(Clr);
            // The Y of 80 is replaced with half the bar height by SetPositionsOnRotate.
            vScale = new Vector2(250, 80);
            vLocation = new Vector2(XPos, 0);
            textobj = new GameObject();
            textobj.scale = 3;
            textobj.SetAllColours(TxtClr);
            HighlightColour = Clr + new Vector3(0.3f, 0.3f, 0.3f);
        }

        public bool UpdateMicroButton(float DeltaTime, Player player, Vector2 Offset)
        {
            UpdateColours(DeltaTime);
            Vector2 tap = player.touchinput.ReleaseTapArray[0];
            // A tap X of zero or below means no release this frame; the hit test uses the centre
            // origin and the full button size.
            bool Output = tap.X > 0 && MathStuff.CheckPointCollision(true, vLocation + Offset, 1, vScale.X, vScale.Y, tap);

            // A finger lifted while over the button counts as a press.
            if (MouseOver && player.touchinput.TouchLocation.X < 0)
            {
                Output = true;
            }
            // Recomputed after the lift check, so that check sees last frame's hover.
            MouseOver = player.touchinput.TouchLocation.X > 0
                && MathStuff.CheckPointCollision(true, Offset + vLocation, 1, vScale.X, vScale.Y, player.touchinput.TouchLocation);
            return Output;
        }

        public void DrawMicroButton(Vector2 Offset, Texture2D SpriteSheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            if (MouseOver)
            {
                // Raises the backing by 5% of its own height before drawing it behind the button.
                Offset.Y -= SelectionScale.Y * 0.05f;
                Draw(spritebatch, SpriteSheet, Offset, SelectionScale);
                SetColours(false, 0.01f, HighlightColour.X, HighlightColour.Y, HighlightColour.Z, fTargetRed, fTargetGreen, fTargetBlue);
            }
            Draw(spritebatch, SpriteSheet, Offset, vScale);
            TextFunctions.DrawJustifiedText(Text, textobj.scale, vLocation + textobj.vLocation + Offset, textobj.GetColour(), textobj.fAlpha, springfont, spritebatch, false, false);
        }

        /// <summary>
        /// The button is half the bar height; the highlight backing adds a 6 by 6 margin.
        /// </summary>
        public void SetPositionsOnRotate(float BTNHeight)
        {
            // A landscape bar of 100 gives a 50-high button; the width of 250 stays.
            vScale.Y = BTNHeight * 0.5f;
            textobj.scale = OrientationMath.GetScaleToMatchRotation(3, false);
            SelectionScale = vScale + OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(6, 6), true, true, true);
        }
    }
}
