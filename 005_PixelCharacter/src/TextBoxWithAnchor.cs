/*
 * Displays a text box as a speech bubble placed relative to an anchor point. The constructors
 * store the font in static fields and build the inner TextBox through MakeNewTextBox, which copies
 * the shared default bubble parameters. SetSpeechBubbleParameters then applies the frame
 * rectangles, direction and scale, and records the base widths of the bottom corner pieces.
 * ResizeTextbox and SetAnchorToCentreOfTextBox widen a bottom corner to slide the pointer, then
 * recompute offsetToDrawFromAnchor, which drawing and tap testing both add to Position.
 * ResetTextBoxDimensions restores the recorded widths. Fonts, texture and default parameters are
 * static, so every instance shares whichever values were set last.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using TorlaVo.Components.PixelCharacter;
namespace PixelCharacter
{
    using S = SEngine;

    namespace Speech
    {
        public class TextBoxWithAnchor
        {
            /// <summary>
            /// These font references are shared by all instances, and each constructor overwrites
            /// one of them, so the most recently built bubble decides the font that
            /// DrawTextBoxWithInternalSpriteFont uses for every bubble.
            /// </summary>
            static Microsoft.Xna.Framework.Graphics.SpriteFont fontReference = null;
            static SEngine.SpringFont springfontReference = null;
            public static Texture2D textureReference;

            public SEngine.Text.TextBox textbox;
            public Vector2 Position;
            /// <summary>
            /// This is the bubble's own working set of frame rectangles; ResizeTextbox and
            /// ResetTextBoxDimensions change it in place and then push it back to the frame.
            /// </summary>
            SpeechBubbleParamaters currentSBP;
            static SpeechBubbleParamaters defaultSBP = null;
            /// <summary>
            /// These are the bottom corner widths captured by SetSpeechBubbleParameters;
            /// ResetTextBoxDimensions uses them to undo any resize.
            /// </summary>
            int defaultBottomLeftWidth;
            int defaultBottomRightWidth;

            /// <summary>
            /// These are two strings of X characters that callers can pass as StringLength, with
            /// FullWidth the longer of the two.
            /// </summary>
            internal static string BalancedWidth = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            internal static string FullWidth = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";

            /// <summary>
            /// This offset is added to Position when drawing and tap testing. It stays zero until
            /// UseSpeechAnchorAsVLocation runs, so until then Position is the box's top-left
            /// corner.
            /// </summary>
            Vector2 offsetToDrawFromAnchor = Vector2.Zero;

            public TextBoxWithAnchor(S.SpringFont springFont, Vector2 vLocationOfSource, string StringToDraw, bool isSpeechBubble, string StringLength = "XXXXXXXXXXXXXXX", bool _AtTop = false, float textScale = 4.0f, bool flashingCursor = true, float LineHeightModifier = 1.0f)
                : this(null, springFont, vLocationOfSource, StringToDraw, isSpeechBubble, StringLength, _AtTop, textScale, flashingCursor, LineHeightModifier)
            {
            }

            public TextBoxWithAnchor(SpriteFont GameFont, Vector2 vLocationOfSource, string StringToDraw, bool isSpeechBubble, string StringLength = "XXXXXXXXXXXXXXX", bool _AtTop = false, float textScale = 4.0f, bool flashingCursor = true, float LineHeightModifier = 1.0f)
                : this(GameFont, null, vLocationOfSource, StringToDraw, isSpeechBubble, StringLength, _AtTop, textScale, flashingCursor, LineHeightModifier)
            {
            }



            /// <summary>
            /// When both fonts are given, the SpriteFont wins. When both are null, no TextBox is
            /// created and textbox stays null.
            /// </summary>
            TextBoxWithAnchor(SpriteFont GameFont, S.SpringFont springFont, Vector2 vLocationOfSource, string StringToDraw, bool isSpeechBubble, string StringLength = "XXXXXXXXXXXXXXX", bool _AtTop = false, float textScale = 4.0f, bool flashingCursor = true, float LineHeightModifier = 1.0f)
            {
                Position = vLocationOfSource;

                if (GameFont != null)
                {
                    fontReference = GameFont;
                    MakeNewTextBox(GameFont, StringToDraw, isSpeechBubble, StringLength, textScale, flashingCursor, LineHeightModifier);
                    return;
                }

                if (springFont != null)
                {
                    springfontReference = springFont;
                    MakeNewTextBox(null, StringToDraw, isSpeechBubble, StringLength, textScale, flashingCursor, LineHeightModifier, springFont);
                    return;
                }
            }

            public static void SetDefaultSpeechBubbleParams(SpeechBubbleParamaters sbp)
            {
                defaultSBP = sbp;
            }

            public static void SetSpriteFontToUse(SpriteFont fontToUse)
            {
                fontReference = fontToUse;
            }

            public static void SetSpringFontToUse(SEngine.SpringFont fontToUse)
            {
                springfontReference = fontToUse;
            }

            public static void SetTextureToUse(Texture2D textureToUse)
            {
                textureReference = textureToUse;
            }

            public Vector2 GetTopRightLocationOfSpeechBubble()
            {
                // Adds the frame's vLocation and full width to Position, ignoring
                // offsetToDrawFromAnchor. For example, Position (100,50) with a zero vLocation and
                // a width of 200 gives (300,50). The top-left getter below returns Position alone,
                // without vLocation.
                Vector2 temp = (Position + textbox.paragraph.textframe.vLocation) + new Vector2(textbox.paragraph.textframe.WidthAndHeight.X, 0);
                return temp;
            }

            public Vector2 GetTopLeftLocationOfSpeechBubble()
            {
                Vector2 temp = (Position);
                return temp;
            }

            public Vector2 GetBottomRightLocationOfSpeechBubble()
            {
                // Only the height is multiplied by VerticalScale, not the width. For example, a
                // height of 40 with VerticalScale 1.5 puts the bottom edge 60 below the top.
                Vector2 temp = (Position + textbox.paragraph.textframe.vLocation) + new Vector2(textbox.paragraph.textframe.WidthAndHeight.X, textbox.paragraph.textframe.WidthAndHeight.Y * textbox.VerticalScale);
                return temp;
            }

            public Vector2 GetBottomLeftLocationOfSpeechBubble()
            {
                Vector2 temp = (Position + textbox.paragraph.textframe.vLocation) + new Vector2(0, textbox.paragraph.textframe.WidthAndHeight.Y * textbox.VerticalScale);
                return temp;
            }

            public void MakeNewTextBox(SpriteFont GameFont, string StringToDraw, bool isSpeechBubble, string StringLength = "XXXXXXXXXXXXXXX", float textScale = 4.0f, bool flashingCursor = true, float LineHeightModifier = 1.0f, SEngine.SpringFont springFont = null)
            {
                // SpeechBubbleParamaters is a reference type, so each bubble takes its own copy of
                // defaultSBP. Widths changed by ResizeTextbox then stay with this bubble until
                // ResetTextBoxDimensions puts them back.
                if (defaultSBP != null)
                {
                    currentSBP = defaultSBP.Copy();
                }

                // The box is set up at (0,0), so all of its placement comes from Position and the
                // anchor offset at draw time. The two SetUpTextBox calls differ only in which font
                // type picks the overload.
                textbox = new SEngine.Text.TextBox();
                if (GameFont != null)
                {
                    SpriteFont fontToUse = fontReference;
                    fontToUse = GameFont;
                    textbox.SetUpTextBox(StringToDraw, fontToUse, new Vector2(0, 0), StringLength, textScale, -1, flashingCursor, 2, LineHeightModifier);
                }
                else if (springFont != null)
                {
                    SEngine.SpringFont fontToUse = springfontReference;
                    fontToUse = springFont;

                    textbox.SetUpTextBox(StringToDraw, fontToUse, new Vector2(0, 0), StringLength, textScale, -1, flashingCursor, 2, LineHeightModifier);
                }

                // Text is drawn black and without a drop shadow, whichever font is used.
                textbox.paragraph.linemaker.SetAllColours(0, 0, 0);
                textbox.paragraph.linemaker.DrawWithDropShadow = false;

                textbox.paragraph.textframe.IsSpeechBubble = isSpeechBubble;
            }

            public void UseSpeechAnchorAsVLocation()
            {
                UseSpeechAnchorAsVLocation(Vector2.Zero);
            }

            /// <param name="ExtraOffset">Offset where you want the anchor to be from Topright of the speech bubble (ie 0,0 is topright),</param>
            public void UseSpeechAnchorAsVLocation(Vector2 ExtraOffset)
            {
                // When pointing left, the box moves left by the scaled bottom-left corner width
                // and up by the frame height plus the scaled anchor height. For example, a width
                // of 10, scale 4, height 80 and anchor height 6 give (-40,-104). ExtraOffset is
                // negated on this side to mirror it.
                if (textbox.paragraph.textframe.SpeechBubblePointsLeft)
                {
                    offsetToDrawFromAnchor = new Vector2(-(currentSBP.bottomLeft.Width * textbox.paragraph.textframe.scale),
                                                            -(textbox.paragraph.textframe.WidthAndHeight.Y + (currentSBP.speechAnchorLeft.Height * textbox.paragraph.textframe.scale)));
                    offsetToDrawFromAnchor += ExtraOffset * -1;
                }
                else
                {
                    // When pointing right, the box moves left by the whole frame width, so the
                    // right-hand pointer ends near Position, and moves up by the same vertical
                    // amount as the left case.
                    offsetToDrawFromAnchor = new Vector2(-textbox.paragraph.textframe.WidthAndHeight.X,
                                                            -(textbox.paragraph.textframe.WidthAndHeight.Y + (currentSBP.speechAnchorRight.Height * textbox.paragraph.textframe.scale)));
                    offsetToDrawFromAnchor += ExtraOffset;
                }
            }

            /// <summary>
            /// Does nothing when no default has been registered through
            /// SetDefaultSpeechBubbleParams.
            /// </summary>
            public void SetSpeechBubbleDefaultParams(SpeechDirection direction, bool isSpeechBubble, float frameScale)
            {
                if (defaultSBP != null)
                {
                    SetSpeechBubbleParameters(defaultSBP.Copy(), direction, isSpeechBubble, frameScale);
                }
            }

            public void SetDirection(SpeechDirection direction)
            {
                // Any direction other than LeftOfCharacter points right.
                if (direction == SpeechDirection.LeftOfCharacter)
                {
                    textbox.paragraph.textframe.SpeechBubblePointsLeft = true;
                }
                else
                {
                    textbox.paragraph.textframe.SpeechBubblePointsLeft = false;
                }
            }

            public void ResetTextBoxDimensions()
            {
                // Moves bottomRight.X back by however much the width grew, undoing the X shift
                // made by ResizeTextbox's left case. For example, a default width of 8 grown to 28
                // with X reduced by 20 becomes X += 20. If only the left corner was widened, this
                // adds 0. It relies on SetSpeechBubbleParameters having recorded the defaults
                // first.
                currentSBP.bottomRight.X += currentSBP.bottomRight.Width - defaultBottomRightWidth;
                currentSBP.bottomRight.Width = defaultBottomRightWidth;
                currentSBP.bottomLeft.Width = defaultBottomLeftWidth;
                SetSpeechBubbleParametersOnly(currentSBP, 6);
            }

            public void SetAnchorToCentreOfTextBox(SpeechDirection direction)
            {
                // The usable width is the frame width minus both scaled corners, converted back to
                // unscaled units and halved. For example, a width of 200 with CornerSize.X 5 and
                // scale 4 gives (200-40)/2/4 = 20. Both branches compute the same value, and only
                // the direction passed on differs.
                float scale = textbox.paragraph.textframe.scale;
                float textboxWidth = textbox.paragraph.textframe.WidthAndHeight.X;
                textboxWidth -= (textbox.paragraph.textframe.CornerSize.X * 2) * scale;
                int valueToNudgeAnchor;
                if (direction == SpeechDirection.LeftOfCharacter)
                {
                    valueToNudgeAnchor = (int)(((textboxWidth / 2) / scale));
                    ResizeTextbox(valueToNudgeAnchor, scale, direction);
                }
                else
                {
                    valueToNudgeAnchor = (int)((((textboxWidth / 2)) / scale));
                    ResizeTextbox(valueToNudgeAnchor, scale, direction);
                }
                
            }

            /// <summary>
            /// valueToNudgeAnchor is in unscaled texture pixels. In the left case the bottom-right
            /// piece grows leftward, because X falls by the same amount the width rises, so its
            /// right edge stays put. In the other case the bottom-left piece widens to the right.
            /// The anchor offset is then recomputed with no extra offset, so any ExtraOffset passed
            /// earlier is dropped.
            /// </summary>
            public void ResizeTextbox(int valueToNudgeAnchor, float frameScale, SpeechDirection direction)
            {
                if (direction == SpeechDirection.LeftOfCharacter)
                {
                    currentSBP.bottomRight.Width += valueToNudgeAnchor;
                    currentSBP.bottomRight.X -= valueToNudgeAnchor;
                }
                else
                {
                    currentSBP.bottomLeft.Width += valueToNudgeAnchor;
                }

                SetSpeechBubbleParametersOnly(currentSBP, frameScale);

                UseSpeechAnchorAsVLocation(Vector2.Zero);
            }

            /// <summary>
            /// Sends only the rectangles, frame width and corner size to the frame, leaving
            /// direction, scale and IsSpeechBubble as they were.
            /// </summary>
            void SetSpeechBubbleParametersOnly(SpeechBubbleParamaters sbp, float frameScale)
            {
                textbox.paragraph.textframe.setNewRectangles(sbp.topLeft,
                    sbp.topRight,
                    sbp.bottomLeft,
                    sbp.bottomRight,
                    sbp.topBar,
                    sbp.bottomBar,
                    sbp.leftBar,
                    sbp.rightBar,
                    sbp.gradientRect,
                    sbp.speechAnchorLeft,
                    sbp.speechAnchorRight,
                    sbp.frameWidth,
                    sbp.cornerSize);
            }

            /// <summary>
            /// A non-null sbp is stored as the same reference, so later resizes also change the
            /// caller's object. A null sbp falls back to a fresh copy of the default.
            /// </summary>
            public void SetSpeechBubbleParameters(SpeechBubbleParamaters sbp, SpeechDirection direction, bool isSpeechBubble, float frameScale)
            {
                if (sbp != null)
                {
                    currentSBP = sbp;
                }
                else
                {
                    currentSBP = defaultSBP.Copy();
                }

                SetSpeechBubbleParametersOnly(currentSBP, frameScale);

                // The direction must be set before any later UseSpeechAnchorAsVLocation call,
                // because that method branches on SpeechBubblePointsLeft.
                SetDirection(direction);

                textbox.paragraph.textframe.IsSpeechBubble = isSpeechBubble;
                textbox.paragraph.textframe.scale = frameScale;

                // These widths are recorded after the parameters are applied, so
                // ResetTextBoxDimensions returns to exactly this state.
                defaultBottomLeftWidth = currentSBP.bottomLeft.Width;
                defaultBottomRightWidth = currentSBP.bottomRight.Width;
            }

            /// <summary>
            /// This overload tests the tap even when the text is still incomplete, because it
            /// passes false, while the Offset overload requires completion by default.
            /// </summary>
            public bool CheckTextBoxForTap(S.Input.TouchInput touchInput, float minimumWidthToCheckTap = 60, 
                                          float minimumHeightToCheckTap = 30)
            {
                return CheckTextBoxForTap(touchInput, minimumWidthToCheckTap,
                                          minimumHeightToCheckTap, Vector2.Zero, false);
            }

            public bool CheckTextBoxForTap(S.Input.TouchInput touchInput,
                                           Vector2 Offset, bool OnlyCheckIfTextBoxComplete = true, float minimumWidthToCheckTap = 60, 
                                          float minimumHeightToCheckTap = 30)
            {

                return CheckTextBoxForTap(touchInput, minimumWidthToCheckTap,
                                          minimumHeightToCheckTap, Offset, OnlyCheckIfTextBoxComplete, false);
            }

            public bool CheckTextBoxForTap(S.Input.TouchInput touchInput,
                                           float minimumWidthToCheckTap, float minimumHeightToCheckTap, Vector2 Offset,
                                                bool OnlyCheckIfTextBoxComplete, bool UseReleaseTap = false)
            {
                // When requested, taps are ignored until the paragraph reports it is complete.
                if (OnlyCheckIfTextBoxComplete)
                {
                    if (!textbox.paragraph.ParagraphIsComplete)
                    {
                        return false;
                    }
                }

                // The hit area is never smaller than the minimums. For example, with the defaults
                // a 40x20 frame is tested as 60x30, so small bubbles stay tappable.
                float Width = textbox.paragraph.textframe.WidthAndHeight.X;
                float Height = textbox.paragraph.textframe.WidthAndHeight.Y;

                if (Width < minimumWidthToCheckTap)
                {
                    Width = minimumWidthToCheckTap;
                }

                if (Height < minimumHeightToCheckTap)
                {
                    Height = minimumHeightToCheckTap;
                }

                if (UseReleaseTap)
                {
                    // The test point is the box centre, found from half the real frame size plus
                    // Position, Offset and the anchor offset. A hit area enlarged by the minimums
                    // therefore stays centred on the box. Only the first entry of the release or
                    // multi-touch tap array is checked.
                    return SEngine.MathStuff.CheckPointCollision(true, Offset + Position + new Vector2(textbox.paragraph.textframe.WidthAndHeight.X * 0.5f,
                    textbox.paragraph.textframe.WidthAndHeight.Y * 0.5f) + offsetToDrawFromAnchor, 1, Width, Height,
                    touchInput.ReleaseTapArray[0]);
                }

                return SEngine.MathStuff.CheckPointCollision(true, Offset + Position + new Vector2(textbox.paragraph.textframe.WidthAndHeight.X * 0.5f,
                    textbox.paragraph.textframe.WidthAndHeight.Y * 0.5f) + offsetToDrawFromAnchor, 1, Width, Height,
                    touchInput.MultiTouchTapArray[0]);
            }

            /// <summary>
            /// Advances the inner text box and the frame's colour changes by DeltaTime. It needs a
            /// textbox that was created in the constructor.
            /// </summary>
            public void UpdateTextBoxWithAnchor(float DeltaTime)
            {
                textbox.UpdateTextBox(DeltaTime);
                textbox.paragraph.textframe.UpdateColours(DeltaTime);
            }

            /// <summary>
            /// Uses the static fonts, preferring the SpriteFont and otherwise using
            /// springfontReference, together with the static textureReference. All of these must
            /// have been set beforehand through the constructors or the static setters.
            /// </summary>
            public void DrawTextBoxWithInternalSpriteFont(SpriteBatch pointspritebatch, Vector2 offset, bool drawWithFrame = true)
            {
                if (fontReference != null)
                {
                    textbox.DrawTutorialBox(fontReference, pointspritebatch, textureReference, Position + offset + offsetToDrawFromAnchor);
                    return;
                }

                textbox.DrawTutorialBox(springfontReference, pointspritebatch, textureReference, Position + offset + offsetToDrawFromAnchor);
            }

            public void DrawTextBoxWithAnchor(SpriteFont GameFont, Texture2D HUDSheet, SpriteBatch pointspritebatch, Vector2 offset, bool DrawWithFrame = true)
            {
                DrawTextBoxWithAnchor(GameFont, HUDSheet, pointspritebatch, offset, DrawWithFrame, null);
            }

            public void DrawTextBoxWithAnchor(SEngine.SpringFont springFont, Texture2D HUDSheet, SpriteBatch pointspritebatch, Vector2 offset, bool DrawWithFrame = true)
            {
                DrawTextBoxWithAnchor(null, HUDSheet, pointspritebatch, offset, DrawWithFrame, springFont);
            }


            /// <summary>
            /// Each public overload passes exactly one font. If both fonts are null, nothing is
            /// drawn.
            /// </summary>
            void DrawTextBoxWithAnchor(SpriteFont GameFont, Texture2D HUDSheet, SpriteBatch pointspritebatch, Vector2 offset, bool DrawWithFrame = true, SEngine.SpringFont springFont = null)
            {
                if (GameFont != null)
                {
                    textbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Position + offset + offsetToDrawFromAnchor);
                    return;
                }

                if (springFont != null)
                {
                    textbox.DrawTutorialBox(springFont, pointspritebatch, HUDSheet, Position + offset + offsetToDrawFromAnchor);
                }
            }
        }
    }
}
