/*
 * Implements a rectangular, coloured, touch-driven text button drawn from a white pixel scaled to
 * vScale. The colour setters give the body a base colour and a lighter highlight, and
 * UpdateSimpleButton reports a press from a tap or release tap, or from lifting a touch that was
 * over the button. The draw methods add a larger highlighted backing and raise the label while the
 * button is hovered. SetPositionsOnRotate sets all sizes and must run before hit-testing or
 * drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Rendering;




using SEngine;
using DesertIslandFishing.GeneralUI;
namespace DesertIslandFishing.GeneralUI
{
    class SimpleButton:GameObject

    {
        public GameObject Text;
        public Vector2 vScale;
        /// <summary>
        /// Label text, upper-cased in the constructor.
        /// </summary>
        string BaseName;
        /// <summary>
        /// True while a touch is currently over the button; TouchOnButton turns its end into a
        /// press.
        /// </summary>
        bool MouseIsOver;
        /// <summary>
        /// vScale plus a 6 by 6 margin, drawn behind the button while hovered.
        /// </summary>
        Vector2 SelectionScale;
        Vector3 HighlightColour;
        public bool disabled = false;

        /// <summary>
        /// Button width in reference units; it only takes effect at the next SetPositionsOnRotate.
        /// </summary>
        float Width = 200;



        public SimpleButton(string ButtonName) : base()
        {
            ButtonName = ButtonName.ToUpper();
            Text = new GameObject();
            base.DrawRect = Game1.WHitePixelRect;
            base.SetDrawOriginToCentre();
            BaseName = ButtonName;

        }

        public void DisableAndSetGrey()
        {
            disabled = true;
            SetGrey();
        }

        public void SetForBlueScreen()
        {
            SetAllColoursfromBytes(175, 175, 175);
            Text.SetAllColours(ColourData.BlueScreenBlue);
        }

        public void SetGreen()
        {
            HighlightColour = new Vector3(36, 124, 36) / 255;
            SetAllColours(HighlightColour);
            SetHighlightClr();
        }

        void SetHighlightClr()
        {
            // Halves each channel's distance to white, e.g. green 36/255 = 0.141 becomes 1 - 0.859
            // * 0.5 = 0.571.
            HighlightColour = new Vector3(1 - ((1 - HighlightColour.X) * 0.5f), 1 - ((1 - HighlightColour.Y) * 0.5f), 1 - ((1 - HighlightColour.Z) * 0.5f));
        }

        public void SetBlue()
        {
            HighlightColour = new Vector3(6, 84, 186) / 255;
            SetAllColours(HighlightColour);
            SetHighlightClr();
        }
        public void SetRed()
        {
            HighlightColour = new Vector3(186, 50, 50) / 255;
            SetAllColours(HighlightColour);
            SetHighlightClr();
        }

        public void SetGrey()
        {
            HighlightColour = new Vector3(40, 40, 40) / 255;
            SetAllColours(HighlightColour);
            SetHighlightClr();
            Text.SetAllColoursfromBytes(100, 100, 100);
        }

        public void SetNeutral()
        {
            HighlightColour = new Vector3(40, 40, 40) / 255;
            SetAllColours(HighlightColour);
            SetHighlightClr();
        }

        public void SetMenuSelected(bool Selected)
        {
            if (Selected == true)
            {
                // A selected button turns white at 0.6 alpha with a white highlight and dark text.
                SetAlpha(0.6f);
                HighlightColour = Vector3.One;
                SetAllColours(1.0f, 1.0f, 1.0f); 
                Text.SetAllColours(0.2f, 0.2f, 0.2f);
            }
            else
            {
                SetAlpha(1.0f);
                HighlightColour = new Vector3(204, 204, 255) / 255;
                SetAllColours(HighlightColour);
                SetHighlightClr();
                Text.SetAllColours(0.2f, 0.2f, 0.2f);
            }
            
        }

        public void SetYellow()
        {
            HighlightColour = new Vector3(244, 174, 1) / 255;
            SetAllColours(HighlightColour);
            SetHighlightClr();
        }

        public void FlashRed()
        {
            // Passes red together with the current target colours to SetColours.
            SetColours(false, 0.5f, 1.0f, 0, 0, fTargetRed, fTargetGreen, fTargetBlue);
        }



        public bool UpdateSimpleButton(Player player, Vector2 Offset,bool UseReleaseTap = true)
        {
            // Colours keep animating even for a disabled button.
            UpdateColours(GameFlags.ReferencedDeltaTime);

            if (disabled == true) { return false; }
            bool PressedButton = false;


            if (UseReleaseTap == true)
            {
                // A touch X of 0 or less counts as no touch, and the hit test centres the button
                // rectangle on Offset + vLocation.
                if ((player.player.touchinput.ReleaseTapArray[0].X > 0) && (MathStuff.CheckPointCollision(true, Offset + vLocation, 1, vScale.X, vScale.Y, player.player.touchinput.ReleaseTapArray[0]) == true))
                { PressedButton = true; };
            }
            else
            {
               
                if ((player.player.touchinput.MultiTouchTapArray[0].X > 0) && (MathStuff.CheckPointCollision(true, Offset + vLocation, 1, vScale.X, vScale.Y, player.player.touchinput.MultiTouchTapArray[0]) == true))
                { PressedButton = true; };
            }

            // Can also set PressedButton, so a button can read as pressed from a tap and a touch
            // lift in the same frame.
            TouchOnButton(player, Offset, ref PressedButton);
            return PressedButton;

        }

        void TouchOnButton(Player player, Vector2 Offset, ref bool PressedButton)
        {
            // A press fires when the button was hovered last frame and the touch has now ended (X
            // below 0).
            if (MouseIsOver == true) { if (player.player.touchinput.TouchLocation.X <0) { MouseIsOver = false; PressedButton = true; } }
            MouseIsOver = false;

            if (player.player.touchinput.TouchLocation.X > 0)
            {
                if (MathStuff.CheckPointCollision(true, Offset + vLocation, 1, vScale.X, vScale.Y, player.player.touchinput.TouchLocation) == true) { MouseIsOver = true; }
            }
        }

        public void DrawSimpleButton(Vector2 Offset)
        {
            DrawSimpleButton(Offset, AssetContainer.pointspritebatch);
        }

        public void DrawSimpleButton(Vector2 Offset, SpriteBatch spritebatch)
        {

            // The enlarged backing is drawn first so the normal body covers its centre, leaving a
            // rim.
            if (MouseIsOver == true)
            {
                Draw(spritebatch, AssetContainer.SpriteSheet, Offset, SelectionScale);

                // A rate of 0.01 moves the colour slowly toward the highlight colour while hover
                // lasts.
                SetColours(false, 0.01f, HighlightColour.X, HighlightColour.Y, HighlightColour.Z, fTargetRed, fTargetGreen, fTargetBlue);
            }

            Draw(spritebatch, AssetContainer.SpriteSheet, Offset, vScale);

            if (MouseIsOver == true)
            {
                // The label rises by 5% of the selection height while hovered.
                Offset.Y -= (SelectionScale.Y)*0.05f;

            }

            TextFunctions.DrawJustifiedText(BaseName, Text.scale, vLocation + Text.vLocation + Offset, Text.GetColour(), Text.fAlpha, AssetContainer.springFont, spritebatch);




        }

        public void SetWidth(float _Width = 200)
        { Width = _Width; }

        public void SetPositionsOnRotate(float extraScale = 1)
        {

            // Scales Width by 40 to the current orientation; vScale stays zero until this runs.
            vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(Width, 40));

            Text.scale = OrientationMath.GetScaleToMatchRotation(3);



            if (Orientation.IsLandscape == true)
            {
                vScale *= FlagSettings.ScaleFactorForSteam * extraScale;
                Text.scale *= FlagSettings.ScaleFactorForSteam * extraScale;
            }

            SelectionScale = vScale;
            SelectionScale += OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(6, 6));
        }




    }
}
