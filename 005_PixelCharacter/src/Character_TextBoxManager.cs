/*
 * Keeps the settings of a character's last spoken line so its speech bubble can be rebuilt and
 * moved with the character. SayThis stores the font, text, direction, scale and offset in fields,
 * then builds a TextBoxWithAnchor into the caller's ref variable. SetPositionsOnRotate rebuilds
 * from those same fields, so SayThis must run first. Each frame, UpdateCharacter_TextBoxManager
 * reapplies the bubble direction and moves the box to the character's mouth before updating it,
 * and DrawCharacter_TextBoxManager draws it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Rendering;

namespace PixelCharacter
{
    public class Character_TextBoxManager
    {
        /// <summary>
        /// State from the last SayThis call, reused on every rebuild.
        /// </summary>
        SpeechDirection speechdirection_base;
        string textToSay_Base;
        string stringLengthBase;
        SpriteFont fonttexture_base_REF;
        SpringFont springfonttexture_base_REF;
        float textScale_Base;
        Vector2 ExtraOffset_Base;

        public Character_TextBoxManager() { }

        /// <summary>
        /// The box is replaced, not edited, so the caller's personalTextBox variable ends up
        /// holding a new instance.
        /// </summary>
        public void SayThis(SpriteFont spriteFont, SpeechDirection _speechDirection, float _textScale_Base, string textToSay, Vector2 ExtraOffset, ref TextBoxWithAnchor personalTextBox, ref SpeechDirection currentBoxDirection, Character pixelcharacter, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1f, SpringFont springFont = null)
        {
            speechdirection_base = _speechDirection;
            textToSay_Base = textToSay;
            stringLengthBase = stringLength;
            fonttexture_base_REF = spriteFont;
            springfonttexture_base_REF = springFont;
            textScale_Base = _textScale_Base;
            ExtraOffset_Base = ExtraOffset;
            SetUpText(ref personalTextBox, pixelcharacter, LineHeightModifier);
        }

        public void SetPositionsOnRotate(ref TextBoxWithAnchor personalTextBox, Character pixelcharacter)
        {
            // The rebuild passes no LineHeightModifier, so after a rotation the box uses 1 even if
            // SayThis was given another value.
            SetUpText(ref personalTextBox, pixelcharacter);
        }

        private void SetUpText(ref TextBoxWithAnchor personalTextBox, Character pixelcharacter, float LineHeightModifier = 1f)
        {
                // The stored base scale goes through OrientationMath for the current orientation
                // each time the box is built.
                float scaleMod = OrientationMath.GetResolutionSnappedScaleToMatchRotation(textScale_Base);
                // A SpriteFont takes precedence when both fonts are set; if both are null, no new
                // box is made and the two calls below act on the box that was passed in.
                if (fonttexture_base_REF != null)
                {
                    personalTextBox = new TextBoxWithAnchor(
                                      fonttexture_base_REF,
                                      pixelcharacter.GetMouthPositionOfCharacter(),
                                      textToSay_Base,
                                      true,
                                      stringLengthBase,
                                      false,
                                      scaleMod,
                                      false,
                                      LineHeightModifier);
                }
                else if (springfonttexture_base_REF != null)
                {
                    personalTextBox = new TextBoxWithAnchor(
                                        springfonttexture_base_REF,
                                        pixelcharacter.GetMouthPositionOfCharacter(),
                                        textToSay_Base,
                                        true,
                                        stringLengthBase,
                                        false,
                                        scaleMod,
                                        false,
                                        LineHeightModifier);
                }

                personalTextBox.SetSpeechBubbleDefaultParams(speechdirection_base, true, 4f);
                personalTextBox.UseSpeechAnchorAsVLocation(ExtraOffset_Base);
        }

        public void UpdateCharacter_TextBoxManager(TextBoxWithAnchor personalTextBox, float DeltaTime, Character pixelcharacter)
        {
            // The pointing side is set again every frame from the stored direction; only
            // LeftOfCharacter sets it to true.
            if (speechdirection_base == SpeechDirection.LeftOfCharacter)
            {
                personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft = true;
            }
            else
            {
                personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft = false;
            }

            personalTextBox.UseSpeechAnchorAsVLocation();
            // The position is set after re-anchoring and before the update, so the update uses
            // this frame's mouth position.
            personalTextBox.Position = pixelcharacter.GetMouthPositionToFollowCurrentBoxDirection();

            personalTextBox.UpdateTextBoxWithAnchor(DeltaTime);
        }

        public void DrawCharacter_TextBoxManager(TextBoxWithAnchor personalTextBox, SpriteBatch pointspritebatch, Vector2 Offset_NoEffectOnWorldOffset)
        {
                personalTextBox.DrawTextBoxWithInternalSpriteFont(pointspritebatch, Offset_NoEffectOnWorldOffset, true);
        }
    }
}
