using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using SEngine.Debug;

using Spring.UI.Interfaces;
using Spring.UI.Generic;
using Spring.UI.Themes;

namespace Spring.UI.Buttons
{
    /// <summary>
    /// Most basic implementation of Button. Simply renders a simple bordered frame and will do thingaftertouched
    /// </summary>
    internal class SimpleButton : SimpleFrame, ButtonInterface
    {
        // Members.
        public GameObject TextObject;

        /// <summary>
        /// Stored upper-cased when the current theme renders text in caps, so the theme must be set
        /// before the button is built.
        /// </summary>
        private string Text;

        private bool MouseIsOver;

        public bool Enabled;

        /// <summary>
        /// Zero until SetPositionsOnRotate runs, so the highlight offset in SetLocation has no
        /// effect before the first rotation pass.
        /// </summary>
        private Vector2 SelectionScale;

        private bool DrawFromTopLeft;

        SimpleFrame highlightFrame;

        /// <summary>
        /// Simple Constructor which bakes text to button and draws from top left
        /// </summary>
        /// <param name="text">Text to display</param>
        public SimpleButton(string text, float width = 200f, float height = 40f, bool drawFromTopLeft = false) : base(width, height, drawFromTopLeft)
        {
            Text = text;
            if (ThemeManager.CurrentTheme.RenderTextInCaps)
                Text = Text.ToUpper();

            TextObject = new GameObject();
            TextObject.scale = 3f;
            TextObject.SetAllColours(Vector3.One);

            this.SetAllColours(ThemeManager.CurrentTheme.ButtonColour);

            DrawFromTopLeft = drawFromTopLeft;

            // The highlight frame is 6 units larger in each dimension, giving a 3-unit border on
            // every side when centred. For example, 200x40 becomes 206x46.
            highlightFrame = new SimpleFrame(width + 6, height + 6, DrawFromTopLeft);
            highlightFrame.SetAllColours(ThemeManager.CurrentTheme.ButtonColour);

            Enabled = true;
        }

        // Interfaces
        void ButtonInterface.SetEnable(bool enable)
        {
            this.Enabled = enable;
        }

        bool ButtonInterface.Enabled()
        {
            return Enabled;
        }

        void ButtonInterface.SetIsMouseOver(bool isOver)
        {
            MouseIsOver = isOver;
        }

        /// <summary>
        /// Checks if the touch hit the button
        /// </summary>
        /// <param name="player">Player holding all touches</param>
        /// <returns>Whether or not the button has been touched</returns>
        bool ButtonInterface.CheckTouch(Player player, Vector2 offset, bool useReleaseTap = false)
        {
            // A disabled button ignores taps and leaves the hover state unchanged.
            if (!Enabled)
                return false;
            bool isTouching = false;

            Vector2 TouchLocationToUse = Vector2.Zero;
            // Only the first touch slot is checked; a negative X there means no tap this frame.
            if (useReleaseTap)
                TouchLocationToUse = player.touchinput.ReleaseTapArray[0];
            else
                TouchLocationToUse = player.touchinput.MultiTouchTapArray[0];

            if (TouchLocationToUse.X >= 0)
            {
                if (MathStuff.CheckPointCollision(true, offset + vLocation, 1f, vScale.X, vScale.Y, TouchLocationToUse))
                    isTouching = true;
            }
            else if (MouseIsOver && player.touchinput.TouchLocation.X < 0)
            {
                //Means we just moved off the content
                MouseIsOver = false;
                isTouching = false;
            }

            // Hover is recomputed every call from the live touch position, whatever the tap branch
            // set.
            MouseIsOver = false;
            // Requires X greater than 0, so a touch exactly at x = 0 never hovers, even though a
            // tap there can still register.
            if (player.touchinput.TouchLocation.X > 0 && MathStuff.CheckPointCollision(true, offset + vLocation, 1f, vScale.X, vScale.Y, player.touchinput.TouchLocation))
            {
                MouseIsOver = true;
            }

            return isTouching;
        }

        /// <summary>
        /// Returns bound height
        /// </summary>
        /// <returns>Height</returns>
        float ButtonInterface.GetHeight()
        {
            return vScale.Y;
        }

        /// <summary>
        /// Returns bound width
        /// </summary>
        /// <returns>Width</returns>
        float ButtonInterface.GetWidth()
        {
            return vScale.X;
        }

        /// <summary>
        /// Sets the button's location and moves the highlight frame with it
        /// </summary>
        /// <param name="location">New location</param>
        void ButtonInterface.SetLocation(Vector2 location)
        {
            vLocation = location;
            highlightFrame.Location = location;
            // When the frame is centred, the highlight location is shifted back by half the
            // selection size to keep it concentric with the button.
            if (!DrawFromTopLeft)
                highlightFrame.Location -= SelectionScale * 0.5f;
        }

        /// <summary>
        /// Returns the button's location
        /// </summary>
        /// <returns>Location</returns>
        Vector2 ButtonInterface.GetLocation()
        {
            return vLocation;
        }

        /// <summary>
        /// Updates and animates textures for layers on button
        /// </summary>
        /// <param name="deltaTime">Standard deltatime</param>
        void ButtonInterface.Update(float deltaTime)
        {
            // Update Colours
            UpdateColours(deltaTime);
        }

        /// <summary>
        /// Renders the button, first layers, then the texture layers. Highlights if selected
        /// </summary>
        /// <param name="offset">The offset from the usual position</param>
        /// <param name="springFont">The springfont to </param>
        /// <param name="spritebatch">The spritebatch to start and end draw</param>
        void ButtonInterface.DrawButton(Vector2 offset, SpringFont springFont, SpriteBatch spritebatch)
        {
            if (MouseIsOver)
            {
                highlightFrame.DrawFrame(offset, spritebatch);
                // Blends toward the theme highlight colour at rate 0.01 while hovered, with the
                // current targets kept as the return colour.
                SetColours(false, 0.01f, ThemeManager.CurrentTheme.ButtonHighlightColour.X, ThemeManager.CurrentTheme.ButtonHighlightColour.Y, ThemeManager.CurrentTheme.ButtonHighlightColour.Z, fTargetRed, fTargetGreen, fTargetBlue);
            }


            DrawFrame(offset, spritebatch);

            // Stop accidental highlight popping bug when dragging only ...
            //... This causes the y offset to pop when being first selected
            if ( MouseIsOver)
                offset.Y -= SelectionScale.Y * 0.05f ;
            TextFunctions.DrawJustifiedText(Text, TextObject.scale, vLocation + TextObject.vLocation + offset, TextObject.GetColour(), TextObject.fAlpha, springFont, spritebatch);

            // Hover is cleared after drawing, so it shows only on frames where CheckTouch sets it
            // again.
            MouseIsOver = false;
        }

        void ButtonInterface.SetPositionsOnRotate(float extraScale)
        {
            // The base frame must be repositioned first, because vScale is read from it on the
            // next lines.
            SetPositionsOnRotate();
            // Update Text Scale
            TextObject.scale = OrientationMath.GetScaleToMatchRotation(3f);

            // Only need this vector and size to compare with x and y for touch bounds
            SelectionScale = vScale;
            // Get highlight value
            SelectionScale += OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(6, 6));

            // Position highlight frame behind frame
            highlightFrame.SetPositionsOnRotate();
        }
    }
}
