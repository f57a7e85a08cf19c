/*
 * Keeps the settings of the last line a character was told to say, so that its speech bubble can
 * be rebuilt and kept on the character. A SayThis overload stores the text, direction, scale,
 * offset and either a SpriteFont or a SpringFont, then calls SetUpText. SetUpText replaces the
 * caller's box through the ref parameter with a new one anchored at the character's mouth. Each
 * frame, UpdateCharacter_TextBoxManager sets which way the bubble points, moves the box to the
 * mouth position for the stored direction and advances it. DrawCharacter_TextBoxManager then draws
 * it. The text box itself belongs to the caller, and this class only holds the settings used to
 * make it.
 */
using TorlaVo.Components.PixelCharacter.Speech;
using SEngine.Rendering;
namespace TorlaVo.Components.PixelCharacter
{
    class Pix_PersonalTextBox
    {
        
        public Pix_PersonalTextBox()
        {
           

        }
        Pix_SpeechDirection speechdirection_base;
        /// <summary>
        /// These fields hold the arguments of the most recent SayThis call, and SetUpText reads
        /// them.
        /// </summary>
        string textToSay_Base;
        string stringLengthBase;
        Microsoft.Xna.Framework.Graphics.SpriteFont fonttexture_base_REF;
        SEngine.SpringFont springFont_base_REF;
        float textScale_Base;
        Microsoft.Xna.Framework.Vector2 ExtraOffset_Base;
        /// <summary>
        /// This is the SpriteFont overload. It stores the font in fonttexture_base_REF and then
        /// builds the box right away.
        /// </summary>
        public void SayThis(Microsoft.Xna.Framework.Graphics.SpriteFont spriteFont, Pix_SpeechDirection _speechDirection, float _textScale_Base, string textToSay, Microsoft.Xna.Framework.Vector2 ExtraOffset,
            ref Pix_TextBoxWithAnchor personalTextBox, ref Pix_SpeechDirection currentBoxDirection, 
            Component_PixelCharacter pixelcharacter, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX",
            float LineHeightModifier = 1f)
        {
            speechdirection_base = _speechDirection;
            textToSay_Base = textToSay;
            stringLengthBase = stringLength;
            fonttexture_base_REF = spriteFont;
            textScale_Base = _textScale_Base;
            ExtraOffset_Base = ExtraOffset;
            SetUpText(ref personalTextBox, pixelcharacter,LineHeightModifier);
        }
        /// <summary>
        /// This is the SpringFont overload. It stores the font in springFont_base_REF and leaves
        /// fonttexture_base_REF as it is.
        /// </summary>
        public void SayThis(SEngine.SpringFont springFont, Pix_SpeechDirection _speechDirection, float _textScale_Base, string textToSay, Microsoft.Xna.Framework.Vector2 ExtraOffset,
           ref Pix_TextBoxWithAnchor personalTextBox, ref Pix_SpeechDirection currentBoxDirection,
           Component_PixelCharacter pixelcharacter, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 
            float LineHeightModifier = 1f)
        {
            speechdirection_base = _speechDirection;
            textToSay_Base = textToSay;
            stringLengthBase = stringLength;
            springFont_base_REF = springFont;

            textScale_Base = _textScale_Base;
            ExtraOffset_Base = ExtraOffset;
            SetUpText(ref personalTextBox, pixelcharacter,LineHeightModifier);
        }
        void SetUpText(ref Pix_TextBoxWithAnchor personalTextBox, Component_PixelCharacter pixelcharacter, float LineHeightModifier = 1f)
        {

            // The base text scale is first snapped to match the screen resolution and rotation.
            float TextScale = OrientationMath.GetResolutionSnappedScaleToMatchRotation(textScale_Base);

            // A stored SpriteFont wins over a stored SpringFont. If neither is set, the box passed
            // in is not replaced, and the following calls configure it as it was.
            if (fonttexture_base_REF != null)
                personalTextBox = new Pix_TextBoxWithAnchor(fonttexture_base_REF, pixelcharacter.GetMouthPositionOfCharacter(),
                    textToSay_Base, true, stringLengthBase,
                    false, TextScale, false, LineHeightModifier, null);
            else if (springFont_base_REF != null)
                personalTextBox = new Pix_TextBoxWithAnchor(null, pixelcharacter.GetMouthPositionOfCharacter(),
              textToSay_Base, true, stringLengthBase,
              false, TextScale, false, LineHeightModifier, springFont_base_REF );


            // These calls always run on the final box, whichever font path built it.
            personalTextBox.SetSpeechBubbleDefaultParams(speechdirection_base, true, 4f);
            personalTextBox.UseSpeechAnchorAsVLocation(ExtraOffset_Base);
        }
        public void UpdateCharacter_TextBoxManager(Pix_TextBoxWithAnchor personalTextBox, float DeltaTime, Component_PixelCharacter pixelcharacter)
        {
            // Any direction other than On_LEFTAbove makes the bubble point right.
            if (speechdirection_base == Pix_SpeechDirection.On_LEFTAbove)
                personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft = true;
            else
                personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft = false;

            // This re-anchors the box to its speech anchor each frame, without the extra offset
            // that was used when the box was set up.
            personalTextBox.UseSpeechAnchorAsVLocation();
            // The position follows the stored direction, so the bubble stays at the mouth as the
            // character moves.
            personalTextBox.Position = pixelcharacter.GetMouthPositionToFollowCurrentBoxDirection(speechdirection_base);
           
            personalTextBox.UpdateTextBoxWithAnchor(DeltaTime);
        }

        public void DrawCharacter_TextBoxManager(Pix_TextBoxWithAnchor personalTextBox, Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset_NoEffectOnWorldOffset)
        {

            // The box draws with its own font. The offset shifts only this draw.
            personalTextBox.DrawTextBoxWithInternalSpriteFont(pointspritebatch, Offset_NoEffectOnWorldOffset, true);

                

        }
    }
}
