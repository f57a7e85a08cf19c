using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace TorlaVo.Components.PixelCharacter.Speech
{
    /// <summary>An advanced TextBoxWithAnchor which has custom-draw code<br></br>
    /// It does NOT inherit from ComponentBase, so it is more difficult to control using PixonaPiece components.<br></br>
    /// In the vast majority of cases, use TextBox_and_Anchor which auto-maintains and updates the text</summary>
    public class Pix_TextBoxWithAnchor
    {
        /// <summary>
        /// Font references are static, so every bubble shares the last font set here or passed to a
        /// constructor.
        /// </summary>
        static SpriteFont fontReference;
        static SpringFont springFontReference;
        internal static string BalancedWidth = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
        internal static string FullWidth = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
        public static Texture2D textureReference;
        public SEngine.Text.TextBox textbox;
        /// <summary>The raw position. Related to the TextBox anchor (based on direction)</summary>
        public Vector2 Position;

        // keeps track of changes to either TextBoxWithAnchor passed into SetSpeech BubbleParameters or of overwriting what was given
        SpeechBubbleParamaters currentSBP;

        /// <summary>
        /// Shared by all instances; each bubble takes its own copy, so width edits through
        /// currentSBP stay with that bubble.
        /// </summary>
        static SpeechBubbleParamaters defaultSBP;

        /// <summary>
        /// Widths and the bottom-right X captured when parameters are applied, so
        /// ResetTextBoxDimensions can undo the widening done by SetAnchorToCentreOfTextBox.
        /// </summary>
        int defaultBottomLeftWidth;
        int defaultBottomRightWidth;
        int defaultBottomRightX;

        /// <summary>This allows the anchor to be a child of something</summary>
        Vector2 offsetToDrawFromAnchor = Vector2.Zero;

        /// <summary>
        /// Passing a non-null GameFont overwrites the shared static font. When both fonts are null and
        /// no static spring font is set, no textbox is built and later calls on textbox will throw.
        /// </summary>
        public Pix_TextBoxWithAnchor(SpriteFont GameFont, Vector2 vLocationOfSource, string StringToDraw, bool isSpeechBubble,
                                     string StringLength = "XXXXXXXXXXXXXXX", bool _AtTop = false, float textScale = 4f,
                                     bool flashingCursor = true, float LineHeightModifier = 1, SpringFont springFont = null)
        {
            if (GameFont != null)
            {
                fontReference = GameFont;
            }
            else
            {
                // Only a non-null springFont replaces the static spring font, so one set through
                // SetSpriteFontToUse is kept.
                if (springFont != null)
                {
                    springFontReference = springFont;
                }
            }

            Position = vLocationOfSource;
            if (GameFont != null)
            {
                MakeNewTextBox(GameFont, StringToDraw, isSpeechBubble, StringLength, textScale, flashingCursor, LineHeightModifier);
            }
            else if (springFont != null || springFontReference != null)
            {
                MakeNewTextBox(springFont, StringToDraw, isSpeechBubble, StringLength, textScale, flashingCursor, LineHeightModifier);
            }
        }

        public static void SetDefaultSpeechBubbleParams(SpeechBubbleParamaters sbp)
        {
            defaultSBP = sbp;
        }

        /// <summary>This must be called BEFORE creating a Pix_TextBoxWithAnchor</summary>
        public static void SetSpriteFontToUse(SpriteFont fontToUse)
        {
            fontReference = fontToUse;
        }
        public static void SetSpriteFontToUse(SpringFont dictionaryToUse)
        {
            springFontReference = dictionaryToUse;
        }

        public static void SetTextureToUse(Texture2D textureToUse)
        {
            textureReference = textureToUse;
        }

        public Vector2 GetTopRightLocationOfSpeechBubble()
        {
            return Position + textbox.paragraph.textframe.vLocation
                + new Vector2(textbox.paragraph.textframe.WidthAndHeight.X, 0);
        }
        public Vector2 GetTopLeftLocationOfSpeechBubble()
        {
            return Position;
        }
        public Vector2 GetBottomRightLocationOfSpeechBubble()
        {
            return Position + textbox.paragraph.textframe.vLocation
                + new Vector2(textbox.paragraph.textframe.WidthAndHeight.X, 
                        textbox.paragraph.textframe.WidthAndHeight.Y * textbox.VerticalScale);
        }
        public Vector2 GetBottomLeftLocationOfSpeechBubble()
        {
            return Position + textbox.paragraph.textframe.vLocation + 
                    new Vector2(0, textbox.paragraph.textframe.WidthAndHeight.Y * textbox.VerticalScale);
        }

        /// <summary>Makes a new TextBox, also sets up pointer. Basically just overwrites any current TextBox<br></br>
        /// You could also just call textbox = new TextBox() if you really wanted to replace in an already existing</summary>
        public void MakeNewTextBox(SpriteFont GameFont, string StringToDraw, bool isSpeechBubble,
                                   string StringLength = "XXXXXXXXXXXXXXX", float textScale = 4f,
                                   bool flashingCursor = true, float LineHeightModifier = 1)
        {
            // When no default is registered, currentSBP keeps its previous value, which may still
            // be null.
            if (defaultSBP != null)
            {
                currentSBP = defaultSBP.Copy();
            }
            SpriteFont fontToUse = fontReference;
            if (GameFont != null)
            {
                fontToUse = GameFont;
            }
            textbox = new SEngine.Text.TextBox();
            // Built at the origin, since the drawing position comes from Position plus
            // offsetToDrawFromAnchor rather than from the textbox itself.
            textbox.SetUpTextBox(StringToDraw, fontToUse, new Vector2(0), StringLength, textScale, -1f, flashingCursor, 2, LineHeightModifier);
            // All colours start at 0 and are advanced by UpdateColours in UpdateTextBoxWithAnchor.
            textbox.paragraph.linemaker.SetAllColours(0f);
            textbox.paragraph.linemaker.DrawWithDropShadow = false;
            textbox.paragraph.textframe.IsSpeechBubble = isSpeechBubble;
        }
        /// <summary>Makes a new TextBox, also sets up pointer. Basically just overwrites any current TextBox<br></br>
        /// You could also just call textbox = new TextBox() if you really wanted to replace in an already existing</summary>
        public void MakeNewTextBox(SpringFont springFont, string StringToDraw, bool isSpeechBubble,
                                   string StringLength = "XXXXXXXXXXXXXXX", float textScale = 4f,
                                   bool flashingCursor = true, float LineHeightModifier = 1)
        {
            if (defaultSBP != null)
            {
                currentSBP = defaultSBP.Copy();
            }
            SpringFont fontToUse = springFontReference;
            if (springFont != null)
            {
                fontToUse = springFont;
            }
            textbox = new SEngine.Text.TextBox();
            textbox.SetUpTextBox(StringToDraw, fontToUse, new Vector2(0), StringLength, textScale, -1f, flashingCursor, 2, LineHeightModifier);
            textbox.paragraph.linemaker.SetAllColours(0f);
            textbox.paragraph.linemaker.DrawWithDropShadow = false;
            textbox.paragraph.textframe.IsSpeechBubble = isSpeechBubble;
        }
        public void UseSpeechAnchorAsVLocation()
        {
            UseSpeechAnchorAsVLocation(Vector2.Zero);
        }

        // uses the speech anchor texture to reset for the location drawing
        public void UseSpeechAnchorAsVLocation(Vector2 ExtraOffset)
        {
            // Needs currentSBP, so call this after parameters are set. Otherwise
            // currentSBP.bottomLeft or speechAnchor access throws.
            if (this.textbox.paragraph.textframe.SpeechBubblePointsLeft)
            {
                // Shifts up by the frame height plus the scaled pointer height, so Position marks
                // the pointer tip and not the bubble corner.
                offsetToDrawFromAnchor = new Vector2(-(currentSBP.bottomLeft.Width * textbox.paragraph.textframe.scale),
                            -(textbox.paragraph.textframe.WidthAndHeight.Y + (currentSBP.speechAnchorLeft.Height * textbox.paragraph.textframe.scale)));
                // On the left-pointing side the extra offset is inverted, so the same ExtraOffset
                // moves the bubble in mirrored directions for the two sides.
                offsetToDrawFromAnchor += ExtraOffset * -1;
            }
            else
            {
                // On the right side, the bubble is shifted left by its whole width so that it sits
                // to the left of the speaker.
                offsetToDrawFromAnchor = new Vector2(-this.textbox.paragraph.textframe.WidthAndHeight.X,
                            -(textbox.paragraph.textframe.WidthAndHeight.Y + (currentSBP.speechAnchorRight.Height * textbox.paragraph.textframe.scale)));
                offsetToDrawFromAnchor += ExtraOffset;
            }
        }
        public void SetSpeechBubbleDefaultParams(Pix_SpeechDirection direction, bool isSpeechBubble, float frameScale)
        {
            if (defaultSBP != null)
            {
                this.SetSpeechBubbleParameters(defaultSBP.Copy(), direction, isSpeechBubble, frameScale);
            }
        }
        public void SetDirection(Pix_SpeechDirection direction)
        {
            // Only On_LEFTAbove points left; every other direction is treated as right-pointing.
            if (direction == Pix_SpeechDirection.On_LEFTAbove)
            {
                textbox.paragraph.textframe.SpeechBubblePointsLeft = true;
            }
            else
            {
                textbox.paragraph.textframe.SpeechBubblePointsLeft = false;
            }
        }

        /// <summary>Restores the textbox with anchor with all of its original textbox dimensions</summary>
        public void ResetTextBoxDimensions()
        {
            // Restores the widths and bottom-right X captured by the last SetSpeechBubbleParameters.
            // The scale is hard-coded to 6 and not passed on,
            // because SetSpeechBubbleParametersOnly ignores frameScale.
            currentSBP.bottomRight.Width = defaultBottomRightWidth;
            currentSBP.bottomRight.X = defaultBottomRightX;
            currentSBP.bottomLeft.Width = defaultBottomLeftWidth;
            SetSpeechBubbleParametersOnly(this.currentSBP, 6);
        }

        /// <summary>Because the TextBox anchor widens to the right, positioning the anchor or 'pointer' in the centre of the object<br></br>
        /// that it is talking about is more difficult.<br></br>
        /// When performed on On_LEFTAbove, this widens the left border to compensate and this must be remembered after the string is<br></br>
        /// spoken, by calling on the method to restore everything</summary>
        public void SetAnchorToCentreOfTextBox(Pix_SpeechDirection direction)
        {
            float Scale = textbox.paragraph.textframe.scale;
            float MaxWidth = textbox.paragraph.textframe.WidthAndHeight.X;
            // Removes both corners from the usable width. For example, width 200, corner 4 and
            // scale 4 gives 200 - 32 = 168, then half is 84 and 84 / 4 = 21 source pixels of
            // nudge.
            MaxWidth -= ((textbox.paragraph.textframe.CornerSize.X * 2) * Scale);
            float MaxScaledWidth;
            if (direction == Pix_SpeechDirection.On_LEFTAbove)
            {
                MaxScaledWidth = ((MaxWidth * 0.5f) / Scale);

                // Truncated to int, so odd widths lose up to one source pixel of centring.
                ResizeTextbox((int)MaxScaledWidth, Scale, direction);
            }
            else
            {
                MaxScaledWidth = (MaxWidth * 0.5f) / Scale;

                ResizeTextbox((int)MaxScaledWidth, Scale, direction);
            }
        }

        /// <summary>Capable of negative numbers</summary>
        /// <param name="valueToNudgeAnchor">Will be multiplied by the textboxScale</param>
        public void ResizeTextbox(int valueToNudgeAnchor, float frameScale, Pix_SpeechDirection direction)
        {
            if (direction == Pix_SpeechDirection.On_LEFTAbove)
            {
                // Widening bottomRight while moving its X left by the same amount keeps its right
                // edge fixed and grows it leftward.
                currentSBP.bottomRight.Width += valueToNudgeAnchor;
                currentSBP.bottomRight.X -= valueToNudgeAnchor;
            }
            else
            {
                currentSBP.bottomLeft.Width += valueToNudgeAnchor;
            }

            // Applies the rectangles and then recomputes the anchor offset, because the new corner
            // widths change where the pointer sits.
            SetSpeechBubbleParametersOnly(currentSBP, frameScale);
            UseSpeechAnchorAsVLocation();
        }
        private void SetSpeechBubbleParametersOnly(SpeechBubbleParamaters sbp, float frameScale)
        {
            textbox.paragraph.textframe.setNewRectangles(sbp.topLeft, sbp.topRight, sbp.bottomLeft,
                                                          sbp.bottomRight, sbp.topBar, sbp.bottomBar, sbp.leftBar,
                                                          sbp.rightBar, sbp.gradientRect,
                                                          sbp.speechAnchorLeft, sbp.speechAnchorRight, sbp.frameWidth, sbp.cornerSize);
        }

        /// <summary>Handles which are speech bubbles and which are not,<br></br>
        /// and which rectangles to set etc. A larger frame scale is prefered<br></br>
        /// because the rects aren't very high resolution</summary>
        /// <param name="sbp">Will fall back to the default parameters if Null</param>
        public void SetSpeechBubbleParameters(SpeechBubbleParamaters sbp, Pix_SpeechDirection direction,
                                              bool isSpeechBubble, float frameScale)
        {
            if (sbp != null)
            {
                currentSBP = sbp;
            }
            else
            {
                // Falls back to a copy of defaultSBP, which throws if
                // SetDefaultSpeechBubbleParams was never called.
                currentSBP = defaultSBP.Copy();
            }
            // The rectangles are applied before the scale is assigned; frameScale is not used by
            // SetSpeechBubbleParametersOnly.
            SetSpeechBubbleParametersOnly(currentSBP, frameScale);
            SetDirection(direction);
            textbox.paragraph.textframe.IsSpeechBubble = isSpeechBubble;
            textbox.paragraph.textframe.scale = frameScale;
            // Records the baseline widths that ResetTextBoxDimensions later restores.
            defaultBottomLeftWidth = currentSBP.bottomLeft.Width;
            defaultBottomRightWidth = currentSBP.bottomRight.Width;
            defaultBottomRightX = currentSBP.bottomRight.X;
        }

        public bool CheckTextBoxForTap(SEngine.Input.TouchInput touchInput,
                                       float minimumWidthToCheckTap = 60, float minimumHeightToCheckTap = 30)
        {
            // This overload checks taps even while text is still typing, unlike the Offset
            // overload, which defaults to waiting for completion.
            return CheckTextBoxForTap(touchInput, minimumWidthToCheckTap, minimumHeightToCheckTap, Vector2.Zero, false);
        }
        public bool CheckTextBoxForTap(SEngine.Input.TouchInput touchInput, Vector2 Offset, bool OnlyCheckIfTextBoxComplete = true,
                                        float minimumWidthToCheckTap = 60, float minimumHeightToCheckTap = 30)
        {
            return CheckTextBoxForTap(touchInput, minimumWidthToCheckTap, minimumHeightToCheckTap, Offset, OnlyCheckIfTextBoxComplete);
        }

        public bool CheckTextBoxForTap(SEngine.Input.TouchInput touchInput,
                                       float minimumWidthToCheckTap, float minimumHeightToCheckTap, Vector2 Offset, bool OnlyCheckIfTextBoxComplete)
        {
            if (OnlyCheckIfTextBoxComplete)
            {
                if (!textbox.paragraph.ParagraphIsComplete)
                {
                    return false;
                }
            }

            float checkWidth = textbox.paragraph.textframe.WidthAndHeight.X;
            float checkHeight = textbox.paragraph.textframe.WidthAndHeight.Y;
            // Enforces a minimum hit area so that short bubbles stay tappable.
            if (checkWidth < minimumWidthToCheckTap)
            {
                checkWidth = minimumWidthToCheckTap;
            }
            if (checkHeight < minimumHeightToCheckTap)
            {
                checkHeight = minimumHeightToCheckTap;
            }
            // * 0.5f as origin is set to centre when handling tutorial logic
            return SEngine.MathStuff.CheckPointCollision(true,
                    Offset + Position + new Vector2(textbox.paragraph.textframe.WidthAndHeight.X * 0.5f,
                                                          textbox.paragraph.textframe.WidthAndHeight.Y * 0.5f) + this.offsetToDrawFromAnchor, 1, checkWidth, checkHeight,
                    touchInput.MultiTouchTapArray[0]);
        }
        /// <summary>
        /// Updates the textbox with anchor
        /// </summary>
        public void UpdateTextBoxWithAnchor(float DeltaTime)
        {
            textbox.UpdateTextBox(DeltaTime);
            textbox.paragraph.textframe.UpdateColours(DeltaTime);
        }

        public void DrawTextBoxWithInternalSpriteFont(SpriteBatch pointspritebatch, Vector2 offset, bool drawWithFrame = true)
        {
            if (fontReference != null)
            {
                // Draws with the static shared font and texture. The SpriteFont is preferred when
                // both fonts are set.
                textbox.DrawTutorialBox(fontReference, pointspritebatch, textureReference,
                                        Position + offset + this.offsetToDrawFromAnchor);
            }
            else if (springFontReference != null)
            {
                textbox.DrawTutorialBox(springFontReference, pointspritebatch, textureReference, Position + offset + this.offsetToDrawFromAnchor);
            }
        }
        public void DrawTextBoxWithAnchor(SpriteFont GameFont, Texture2D HUDSheet, SpriteBatch pointspritebatch, Vector2 offset, bool DrawWithFrame = true)
        {
            // DrawWithFrame is accepted but not read.
            textbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Position + offset + this.offsetToDrawFromAnchor);
        }        
        public void DrawTextBoxWithAnchor(SpringFont springFont, Texture2D HUDSheet, SpriteBatch pointspritebatch, Vector2 offset, bool DrawWithFrame = true)
        {
            textbox.DrawTutorialBox(springFont, pointspritebatch, HUDSheet, Position + offset + this.offsetToDrawFromAnchor);
        }
    }
}
