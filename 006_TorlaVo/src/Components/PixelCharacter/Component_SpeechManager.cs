/*
 * Shows speech bubbles for a character. The two static SetUpSEngineSpeechBubble overloads set
 * bubble parameters, texture and font as static state shared by every text box. SayThis creates
 * this component's text box manager on first use and opens a bubble through it. While the
 * component is speaking, UpdateComponent advances the text and PreDrawComponent draws it at the
 * piece's screen position. StopSpeakingAndCloseTextBox works in two steps: the first call
 * completes the paragraph, and the next one ends the speech.
 */
using TorlaVo.Components.PixelCharacter.Speech;
using TorlaVo.PixelCharacter;
using SEngine;
using SEngine.Player;

namespace TorlaVo.Components.PixelCharacter
{
    public class Component_SpeechManager : ComponentBase
    {

        #region Statics
        static bool SetUpHasBeenCalled = false;

        #endregion

        /// <summary>
        /// Created on the first SayThis and reused for later lines.
        /// </summary>
        Pix_PersonalTextBox textboxmanager;

        Pix_SpeechDirection currentBoxDirection;

        /// <summary>
        /// Gates both the text update and the drawing.
        /// </summary>
        bool IsSpeaking = false;

        /// <summary>
        /// Filled by the text box manager through a ref argument in SayThis;
        /// StopSpeakingAndCloseTextBox reads it.
        /// </summary>
        Pix_TextBoxWithAnchor pix_textbox;


        Component_PixelCharacter REF_componentpixelcharacter;

        public static void SetUpSEngineSpeechBubble(SpeechBubbleParamaters speechbubbleparameters, Microsoft.Xna.Framework.Graphics.Texture2D texture, Microsoft.Xna.Framework.Graphics.SpriteFont gamefont)
        {
            Pix_TextBoxWithAnchor.SetDefaultSpeechBubbleParams(speechbubbleparameters);
            Pix_TextBoxWithAnchor.SetTextureToUse(texture);
            Pix_TextBoxWithAnchor.SetSpriteFontToUse(gamefont);
            SetUpHasBeenCalled = true;

        }
        public static void SetUpSEngineSpeechBubble(SpeechBubbleParamaters speechbubbleparameters, Microsoft.Xna.Framework.Graphics.Texture2D texture, SpringFont SpringFont)
        {
            Pix_TextBoxWithAnchor.SetDefaultSpeechBubbleParams(speechbubbleparameters);
            Pix_TextBoxWithAnchor.SetTextureToUse(texture);
            Pix_TextBoxWithAnchor.SetSpriteFontToUse(SpringFont);
            SetUpHasBeenCalled = true;

        }


        /// <summary>
        /// The manager fills pix_textbox and currentBoxDirection by reference. The SpringFont
        /// overload below works the same way.
        /// </summary>
        public void SayThis(string TextToSay, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont,
            Pix_SpeechDirection _speechDirection, float _textScale_Base, Microsoft.Xna.Framework.Vector2 ExtraOffset
            , Component_PixelCharacter ParentComponenet_PixelCharacter, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier = 1)
        {
            REF_componentpixelcharacter = ParentComponenet_PixelCharacter;

            if (textboxmanager == null)
            {

                textboxmanager = new Pix_PersonalTextBox();
            }


            IsSpeaking = true;
            textboxmanager.SayThis(GameFont, _speechDirection, _textScale_Base, TextToSay, ExtraOffset,
                ref pix_textbox, ref currentBoxDirection, ParentComponenet_PixelCharacter, stringLength, LineHeightModifier);


        }

        public void SayThis(string TextToSay, SpringFont SpringFont,
           Pix_SpeechDirection _speechDirection, float _textScale_Base, Microsoft.Xna.Framework.Vector2 ExtraOffset
           , Component_PixelCharacter ParentComponenet_PixelCharacter, string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float LineHeightModifier =1)
        {
            REF_componentpixelcharacter = ParentComponenet_PixelCharacter;

            if (textboxmanager == null)
            {

                textboxmanager = new Pix_PersonalTextBox();
            }


            IsSpeaking = true;
            textboxmanager.SayThis(SpringFont, _speechDirection, _textScale_Base, TextToSay, ExtraOffset,
                ref pix_textbox, ref currentBoxDirection, ParentComponenet_PixelCharacter, stringLength, LineHeightModifier);


        }

        /// <summary>
        /// This will either skip rendering IF the paragraph is complete, OR skip to the end of the paragraph and then finish rendering IT
        /// </summary>
        /// <param name="ForceClose"></param>
        /// <returns>Returns a true if the FIRST press was issued, as there are TWO states of outcome with this function</returns>
        public bool StopSpeakingAndCloseTextBox(bool ForceClose)
        {
            // Must follow a SayThis call, since pix_textbox is only filled there. Closing just
            // clears IsSpeaking, and the text box is kept for reuse.
            bool ReturnsTrue = false;

            if (pix_textbox.textbox.paragraph.ParagraphIsComplete || ForceClose)
            {
                //Multiple presses shouldn't occur anyway after this because the story advances, but this will disable them should
                //I change something stupid further down the road
                ReturnsTrue = true;
                IsSpeaking = false;

            }
            else
            {
                pix_textbox.textbox.AutoCompleteParagraph();
            }
            return ReturnsTrue;

        }





        /// <summary>
        /// The text advances only while speaking.
        /// </summary>
        public override void UpdateComponent(PixonaPiece piece, Player player, ref Microsoft.Xna.Framework.Vector2 ThisPiece_vLocation, float scaleMultiplier, float DeltaTime, Microsoft.Xna.Framework.Vector2 AdditionalOffset)
        {
            if (IsSpeaking)
            {
                textboxmanager.UpdateCharacter_TextBoxManager(pix_textbox, DeltaTime, REF_componentpixelcharacter);
            }
        }
        public override void PreDrawComponent(PixonaPiece piece, Microsoft.Xna.Framework.Vector2 AdditionalOffset, float ScaleMultiplier, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch, ref int Depth)
        {
            if (IsSpeaking)
            {
                // Pieces drawn with the world offset have their location turned into screen space
                // first; other pieces add vLocation directly. AdditionalOffset is a value
                // parameter, so the caller's vector does not change.
                if (piece.WillWorldOffsetDraw)
                {
                    AdditionalOffset += RenderMath.TranslateWorldSpaceToScreenSpace(piece.vLocation);
                }
                else
                {
                    AdditionalOffset += piece.vLocation;
                }

                textboxmanager.DrawCharacter_TextBoxManager(pix_textbox, spritebatch, AdditionalOffset);
            }
        }

        public override void PostDrawComponent(PixonaPiece piece, Microsoft.Xna.Framework.Vector2 MasterMonsterPositionInScreenSpace, float ScaleMultiplier, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch, ref int Depth)
        {

           


        }
    }
}
