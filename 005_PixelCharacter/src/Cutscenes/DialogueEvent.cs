/*
 * Shows one line of dialogue as a cutscene event in a speech bubble that stays at a fixed point or
 * follows a character's mouth. The constructors build a TextBoxWithAnchor with one of two font
 * kinds and copy the interrupt settings into the inherited eventData. Once the base class marks
 * the event started, UpdateEvent advances the box, moves it with the followed character, and on a
 * tap either ends the event when the paragraph is complete or forces the text forward if
 * interruption is allowed. Every DrawEvent overload funnels into one of two private methods that
 * use whichever font argument is non-null and draw only after the event has started.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using PixelCharacter.Speech;
using TorlaVo.Components.PixelCharacter;
using SEngine;


namespace PixelCharacter.Cutscenes
{
    public class DialogueEvent : BaseEvent
    {
		/// <summary>
		/// Owns the text box; all updating, resizing, hiding and drawing in this class goes through
		/// it.
		/// </summary>
		TextBoxWithAnchor speechBubble;
		/// <summary>
		/// Stays null for the fixed-location constructor, and then UpdateEvent never moves the
		/// bubble.
		/// </summary>
		Character charToFollow;
        /// <summary>
        /// Added to the mouth position on each update, so it has an effect only when a character is
        /// followed.
        /// </summary>
        Vector2 extraOffsetForSpeechBubble = Vector2.Zero;
        Vector2 posOftextBox;
		/// <summary>
		/// Kept so later anchor and resize calls reuse the direction given at construction.
		/// </summary>
		SpeechDirection directionOfThisSpeechBubble;
		string _dialogue;
        /// <summary>
        /// Cleared by SetToUseScreenSpace; when false, the draw methods scale the offset by
        /// WorldOriginandScale.Z before drawing.
        /// </summary>
        bool drawInWorldSpace = true;

		/// <summary>
		/// Fixed-location constructor: charToFollow is left null, so the bubble keeps the position
		/// built from vLocationOfSource.
		/// </summary>
		public DialogueEvent( SpriteFont GameFont
		                    , Vector2 vLocationOfSource
		                    , SpeechBubbleParamaters speechBubbleRects
		                    , string dialogue
		                    , bool _canInterrupt
		                    , float textBoxScale
		                    , SpeechDirection directionOfSpeech
		                    , bool isSpeechBubble = true
		                    , float _interruptDelay = 0f
		                    , string StringLength = "XXXXXXXXXXXXXX"
		                    , float textScale = 4f
		                    , float LineHeightModifier = 1f)
		{
			// Stored in the base eventData, where UpdateEvent later reads canInterrupt.
			eventData.interruptDelay = _interruptDelay;
			eventData.canInterrupt = _canInterrupt;
			_dialogue = dialogue;

			posOftextBox = vLocationOfSource;
			speechBubble = new TextBoxWithAnchor(GameFont, posOftextBox, dialogue,  isSpeechBubble, StringLength, false, textScale, true, LineHeightModifier);
			speechBubble.SetSpeechBubbleParameters(speechBubbleRects, directionOfSpeech, isSpeechBubble, textBoxScale);
			speechBubble.UseSpeechAnchorAsVLocation(Vector2.Zero);
			directionOfThisSpeechBubble = directionOfSpeech;
		}

        /// <summary>
        /// Character-following constructor for a SpriteFont; the typed null casts pick the private
        /// constructor and leave the SpringFont empty.
        /// </summary>
        public DialogueEvent(SpriteFont spriteFont
                            , Character characterToFollow
                            , SpeechBubbleParamaters speechBubbleRects
                            , string dialogue
                            , bool _canInterrupt
                            , float textBoxScale
                            , SpeechDirection directionOfSpeech
                            , bool isSpeechBubble = true
                            , float _interruptDelay = 0f
                            , string StringLength = "XXXXXXXXXXXXXX"
                            , float textScale = 4f
                            , float LineHeightModifier = 1f)
		   : this(spriteFont, (SpringFont)null, characterToFollow, speechBubbleRects, dialogue, _canInterrupt, textBoxScale, directionOfSpeech,
		           isSpeechBubble, _interruptDelay, StringLength, textScale, LineHeightModifier)
        {
        }

		/// <summary>
		/// SpringFont counterpart of the constructor above, passing a null SpriteFont instead.
		/// </summary>
		public DialogueEvent(SpringFont springFont
		                     , Character characterToFollow
		                     , SpeechBubbleParamaters speechBubbleRects
		                     , string dialogue
                             , bool _canInterrupt
                             , float textBoxScale
                             , SpeechDirection directionOfSpeech
                             , bool isSpeechBubble = true
                             , float _interruptDelay = 0f
                             , string StringLength = "XXXXXXXXXXXXXX"
                             , float textScale = 4f
                             , float LineHeightModifier = 1f)
			: this((SpriteFont)null, springFont, characterToFollow, speechBubbleRects, dialogue, _canInterrupt, textBoxScale, directionOfSpeech,
			       isSpeechBubble, _interruptDelay, StringLength, textScale, LineHeightModifier)
		{
		}
		
		/// <summary>
		/// characterToFollow must be non-null because its mouth position is read at once.
		/// </summary>
		private DialogueEvent(SpriteFont spriteFont
                            , SpringFont springFont
                            , Character characterToFollow
                            , SpeechBubbleParamaters speechBubbleRects
                            , string dialogue
                            , bool _canInterrupt
                            , float textBoxScale
                            , SpeechDirection directionOfSpeech
                            , bool isSpeechBubble = true
                            , float _interruptDelay = 0f
                            , string StringLength = "XXXXXXXXXXXXXX"
                            , float textScale = 4f
                            , float LineHeightModifier = 1f)
        {
			eventData.interruptDelay = _interruptDelay;
			eventData.canInterrupt = _canInterrupt;

			charToFollow = characterToFollow;
			// spriteFont is checked first, so it wins if both are given; if it is null, springFont
			// is used even when that is null too.
			if (spriteFont != null)
			{
				// The mouth position here is only the starting point; UpdateEvent replaces it on
				// each update while the event runs.
				speechBubble = new TextBoxWithAnchor(spriteFont, characterToFollow.GetMouthPositionOfCharacter(), dialogue,  isSpeechBubble, StringLength, false, textScale, true, LineHeightModifier);
			}
			else
			{
				speechBubble = new TextBoxWithAnchor(springFont, characterToFollow.GetMouthPositionOfCharacter(), dialogue,  isSpeechBubble, StringLength, false, textScale, true, LineHeightModifier);
			}
            // Called after the box exists and before UseSpeechAnchorAsVLocation, in the same order
            // as in the fixed-location constructor.
            speechBubble.SetSpeechBubbleParameters(speechBubbleRects, directionOfSpeech, isSpeechBubble, textBoxScale);
			speechBubble.UseSpeechAnchorAsVLocation(Vector2.Zero);
			directionOfThisSpeechBubble = directionOfSpeech;
			
        }

        /// <summary>
        /// Read only in UpdateEvent and only when charToFollow is set, so it does nothing for a
        /// fixed bubble.
        /// </summary>
        public void SetExtraOffsetForSpeechBubble(Vector2 extraOffset)
        {
            extraOffsetForSpeechBubble = extraOffset;
        }

        public void SetToUseScreenSpace()
        {
            drawInWorldSpace = false;
        }

		public void SetAnchorToCentreOfTextBox()
		{
			speechBubble.SetAnchorToCentreOfTextBox(directionOfThisSpeechBubble);
		}

		/// <summary>
		/// Passes the text frame's current scale back in, together with the stored direction, so
		/// only valueToNudge is new in the resize call.
		/// </summary>
		public void NudgeBox(int valueToNudge)
		{
			speechBubble.ResizeTextbox(valueToNudge,speechBubble.textbox.paragraph.textframe.scale,directionOfThisSpeechBubble);
		}

		/// <summary>
		/// Runs the base end logic first, then hides the box.
		/// </summary>
		public override void EndEvent()
		{
			base.EndEvent();
			speechBubble.textbox.DeactivateBox();
		}
		/// <summary>
		/// Hides the box without calling base EndEvent, so the event's state in eventData is not
		/// changed by this call.
		/// </summary>
		public void CloseTextBox()
		{
			this.speechBubble.textbox.DeactivateBox();
		}
		private void InterruptText()
		{
			// Passes 100 instead of a frame delta, pushing the text box forward by one large step.
			speechBubble.textbox.UpdateTextBox(100f);
		}

		public override void InterruptEvent()
		{
			base.InterruptEvent();
			speechBubble.textbox.DeactivateBox();
		}

		public override void UpdateEvent(float DeltaTime, TouchInput touchInput)
		{
			base.UpdateEvent(DeltaTime,touchInput);
			// Nothing updates until the base class sets startEvent.
			if (eventData.startEvent == true)
			{		
                // This runs whenever the event has started, even after eventFinished, so the box
                // keeps updating while it is still drawn.
                speechBubble.UpdateTextBoxWithAnchor(DeltaTime);

                if (eventData.eventFinished == false)
                {
                    if (charToFollow != null)
                    {
                        // Example: mouth at (120, 80) with an extra offset of (0, -10) places the
                        // bubble at (120, 70).
                        speechBubble.Position = charToFollow.GetMouthPositionOfCharacter() + extraOffsetForSpeechBubble;
                    }

                    // A positive X in the first tap slot is treated as a tap this frame.
                    if (touchInput.MultiTouchTapArray[0].X > 0f)
                    {
                        if (speechBubble.textbox.paragraph.ParagraphIsComplete)
                        {
                            // A tap on a finished paragraph closes the event.
                            EndEvent();
                            // When more events follow, the touch input is emptied so later readers
                            // of touchInput do not see the tap that closed this bubble.
                            if (eventData.isLastEvent == false)
                            {
                                touchInput.EmptyTouchInput(false);
                            }
                        }
                        else
                        {
                            // Forcing the text forward needs both an event not yet marked
                            // interrupted and canInterrupt set at construction; otherwise the tap
                            // is ignored.
                            if (eventData.eventInterrupted == false)
                            {
                                if (eventData.canInterrupt == true)
                                {
                                    InterruptText();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The typed null selects the private overload with no SpringFont.
        /// </summary>
        public override void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset)
        {
            DrawEvent(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, gameFont, offset, (SpringFont)null);
        }

        public override void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpringFont springFont, Vector2 offset)
        {
            DrawEvent(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, (SpriteFont)null, offset, springFont);
        }

        /// <summary>
        /// gameFont is checked before springFont; if both are null, nothing is drawn.
        /// </summary>
        private void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset, SpringFont springFont = null)
        {
            if (gameFont != null)
            {
                if (!drawInWorldSpace)
                {
                    // Example: an offset of (10, 5) with a Z of 2 becomes (20, 10) before drawing.
                    offset *= Sengine.WorldOriginandScale.Z;
                }

                if (eventData.startEvent == true)
                {
                    speechBubble.DrawTextBoxWithAnchor(gameFont, HUDSheet, spriteBatch, offset, true);
                }
            }
            else if (springFont != null)
            {
                // Same screen-space scaling as the SpriteFont branch, applied before the start
                // check.
                if (!drawInWorldSpace)
                {
                    offset *= Sengine.WorldOriginandScale.Z;
                }

                if (eventData.startEvent == true)
                {
                    speechBubble.DrawTextBoxWithAnchor(springFont, HUDSheet, spriteBatch, offset, true);
                }
            }
        }

        /// <summary>
        /// Typed null selects the list-based private overload with no SpringFont list.
        /// </summary>
        public override void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            DrawEvent(spriteBatchList, textureList, spriteFontList, offset, (List<SpringFont>)null);
        }

        public override void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpringFont> springFontList, Vector2 offset)
        {
            DrawEvent(spriteBatchList, textureList, (List<SpriteFont>)null, offset, springFontList);
        }

        /// <summary>
        /// The lists are indexed with the inherited fontToUse, textureToUse and spriteBatchToUse
        /// cast to int, so each list must hold an entry at that index.
        /// </summary>
        private void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset, List<SpringFont> springFontList = null)
        {
            if (spriteFontList != null)
            {
                if (!drawInWorldSpace)
                {
                    offset *= Sengine.WorldOriginandScale.Z;
                }

                if (eventData.startEvent == true)
                {
                    // One font, texture and batch are picked from the lists, and the texture goes
                    // where the single-item overload passes HUDSheet.
                    speechBubble.DrawTextBoxWithAnchor(spriteFontList[(int)fontToUse], textureList[(int)textureToUse], spriteBatchList[(int)spriteBatchToUse], offset, true);
                }
            }
            else if (springFontList != null)
            {
                if (!drawInWorldSpace)
                {
                    offset *= Sengine.WorldOriginandScale.Z;
                }

                if (eventData.startEvent == true)
                {
                    // Same lookup as the SpriteFont branch, but the font comes from
                    // springFontList.
                    speechBubble.DrawTextBoxWithAnchor(springFontList[(int)fontToUse], textureList[(int)textureToUse], spriteBatchList[(int)spriteBatchToUse], offset, true);
                }
            }
        }
    }
}
