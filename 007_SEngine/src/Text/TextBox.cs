/*
 * Shows a ParagraphTeletext inside a box that grows open, types its text and shrinks away.
 * SetUpTextBox must run first, since it builds the paragraph and resets the open animation.
 * UpdateTextBox spends frame time either on the open or close animation held in VerticalScale or
 * on typing the paragraph. DrawTutorialBox draws only while VerticalScale is above 0. Taps and the
 * back button can skip ahead through CheckForTapToSkipText, limited by timer and tapDelay.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace SEngine.Text
{
    public class TextBox
    {
        public static bool SetUpTutorialReady = false;

        public ParagraphTeletext paragraph;
        public bool ActiveForUpdate;
        public float VerticalScale;

        /// <summary>
        /// Set by DeactivateBox and cleared by SetUpTextBox; while true the box shrinks instead of
        /// opening.
        /// </summary>
        private bool Deactivating;
        /// <summary>
        /// Seconds since setup or since the last accepted skip; skips are ignored until it reaches
        /// tapDelay.
        /// </summary>
        private float timer;
        private string debugString;
        public static float tapDelay = 0.3f;
        

        public TextBox()
        {
            Deactivating = false;
        }

        /// <summary>
        /// Collapses the box to 0, so it is hidden and opens again over the following updates.
        /// </summary>
        public void ResetTutorial()
        {
            VerticalScale = 0f;
        }

        public void SetUpTextBox(string StringToDraw, SpriteFont GameFont, Vector2 Position, string stringLength, float tscale,
            float ForceWidthToThisValue = -1f, bool FlashingCursorAtEnd = false, float FrameScale = 2f, float LineHeightModifier = 1f, bool SetToUppere = true)
        {
            SetUpTextBox(StringToDraw, Position, stringLength, tscale, ForceWidthToThisValue, FlashingCursorAtEnd, FrameScale, LineHeightModifier, GameFont, null, SetToUppere);
        }

        public void SetUpTextBox(string StringToDraw, SpringFont springFont, Vector2 Position, string stringLength, float tscale,
          float ForceWidthToThisValue = -1f, bool FlashingCursorAtEnd = false, float FrameScale = 2f, float LineHeightModifier = 1f, bool SetToUppere = true)
        {
            SetUpTextBox(StringToDraw, Position, stringLength, tscale, ForceWidthToThisValue, FlashingCursorAtEnd, FrameScale, LineHeightModifier, null, springFont, SetToUppere);
        }

        /// <summary>
        /// GameFont is used when given, otherwise springFont. Upper-casing happens before the
        /// paragraph is built, and the line maker's scale is assigned tscale after SetUpParagraph,
        /// so it holds tscale whatever that call set.
        /// </summary>
        private void SetUpTextBox(string StringToDraw, Vector2 Position, string stringLength, float tscale,
            float ForceWidthToThisValue = -1f, bool FlashingCursorAtEnd = false, float FrameScale = 2f, float LineHeightModifier = 1f, SpriteFont GameFont=null, SpringFont springFont=null, bool SetToUppere = true)
        {
            timer = 0f;
            VerticalScale = 0f;
            ActiveForUpdate = true;
            Deactivating = false;
            if (SetToUppere)
            {
                StringToDraw = StringToDraw.ToUpper();
            }
            paragraph = new ParagraphTeletext(true);
            debugString = StringToDraw;
            if (GameFont != null)
            {
                paragraph.SetUpParagraph(Position, 0f, GameFont, tscale, StringToDraw, stringLength, true, FlashingCursorAtEnd, FrameScale, LineHeightModifier);
            }
            else
            {
                paragraph.SetUpParagraph(Position, 0f, springFont, tscale, StringToDraw, stringLength, true, FlashingCursorAtEnd, FrameScale, LineHeightModifier);
            }
            paragraph.linemaker.scale = tscale;
            // The line maker is told as well, so SpringFont drawing keeps the original case.
            if (!SetToUppere)
            {
                paragraph.linemaker.UpperCase = false;
            }
        }

        /// <summary>
        /// Moves the text up by the frame height plus the tag height; it needs a box that is
        /// already set up, and each call moves the text again.
        /// </summary>
        public void SetToDrawFromBottomSpeechTag()
        {
            paragraph.linemaker.vLocation.Y -= paragraph.textframe.WidthAndHeight.Y + paragraph.textframe.SpechBubbleExtraHeightForTag;
        }

        /// <summary>
        /// Returns true only if the paragraph was already complete. Otherwise it snaps the box
        /// fully open, completes the text and returns false, so a first call finishes the text and
        /// a later call reports completion.
        /// </summary>
        public bool TryToCompleteParagraph()
        {
            if (paragraph.ParagraphIsComplete == true)
            {
                return true;
            }
            else
            {
                VerticalScale = 1f;
                paragraph.AutoCompleteParagraph();
                return false;
            }
        }

        public void AutoCompleteParagraph()
        {
            VerticalScale = 1f;
            paragraph.AutoCompleteParagraph();
        }
        

        /// <summary>
        /// The box opens at 8 units per second, so from 0 it needs about 0.125 s of updates, and
        /// the paragraph is typed only when neither the open nor the close branch applies. timer
        /// advances even when the box is not active.
        /// </summary>
        public void UpdateTextBox(float DeltaTime)
        {
            if (ActiveForUpdate == true)
            {
                if (Deactivating == true && VerticalScale > 0f)
                {
                    VerticalScale -= DeltaTime * 8f;
                    VerticalScale = (float)Math.Max(0f, VerticalScale);
                    // Tiny remainders are snapped to 0 so the draw check sees a closed box.
                    if (VerticalScale < 0.01f)
                    {
                        VerticalScale = 0f;
                    }
                }
                else if (VerticalScale < 1f && Deactivating == false)
                {
                    VerticalScale += DeltaTime * 8f;
                    VerticalScale = (float)Math.Min(1f, VerticalScale);
                }
                else
                {
                    paragraph.UpdateParagraphTeleText(DeltaTime);
                }
            }
            timer += DeltaTime;
        }

        /// <summary>
        /// Does nothing when there is no paragraph, when it is already complete, or when less than
        /// tapDelay has passed. A skip is an UpdateTextBox call with a 100-second step: it clamps
        /// an opening box straight to full scale, or hands the paragraph that large step once the
        /// box is open.
        /// </summary>
        public void CheckForTapToSkipText(Vector2[] MultiTouchTapArray, bool clearInputs, SEngine.Player.PlayerInputState playerinputstate)
        {
            if (paragraph != null && !paragraph.ParagraphIsComplete && timer >= tapDelay)
            {
                if (playerinputstate.BackbuttonPressed)
                {
                    UpdateTextBox(100f);
                    timer = 0f;
                    return;
                }

                for (int i = 0; i < MultiTouchTapArray.Length; i++) //grab next taps
                {
                    // A tap counts when both coordinates are positive, and each counted tap
                    // triggers its own skip. With clearInputs, the tap is overwritten with (-1000,
                    // -1000) so it fails this test for later readers of the array.
                    if (MultiTouchTapArray[i].X > 0 && MultiTouchTapArray[i].Y > 0)
                    {
                        UpdateTextBox(100f);
                        timer = 0f;
                        if (clearInputs)
                        {
                            MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                        }
                    }
                }
            }
        }

        public void DeactivateBox()
        {
            Deactivating = true;
        }

        /// <summary>
        /// Returns 0 when the paragraph has no frame; the paragraph itself must exist.
        /// </summary>
        public float GetTextBoxWidth()
        {
            if (paragraph.textframe != null)
            {
                return paragraph.textframe.WidthAndHeight.X;
            }
            return 0f;
        }

        public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {
            DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Vector2.Zero);
        }

        public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset, false);
        }

        public void DrawTutorialBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre)
        {
            DrawTutorialBox(pointspritebatch, HUDSheet, Offset, DrawFromCentre, GameFont);
        }

        public void DrawTutorialBox(SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {
            DrawTutorialBox(springFont, pointspritebatch, HUDSheet, Vector2.Zero);
        }

        public void DrawTutorialBox(SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            DrawTutorialBox(springFont, pointspritebatch, HUDSheet, Offset, false);
        }

        public void DrawTutorialBox(SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre)
        {
            DrawTutorialBox(pointspritebatch, HUDSheet, Offset, DrawFromCentre, null,springFont);
        }

        /// <summary>
        /// Draws nothing while VerticalScale is 0. DrawFromCentre shifts this call's copy of Offset
        /// left by half the frame width. The paragraph is told whether the box is still active
        /// through !Deactivating.
        /// </summary>
        private void DrawTutorialBox(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre = false, SpriteFont GameFont=null
            , SpringFont springFont=null)
        {
            if (VerticalScale > 0f)
            {
                if (DrawFromCentre)
                {
                    Offset.X -= paragraph.textframe.WidthAndHeight.X * 0.5f;
                }

                if (GameFont != null)
                {
                    paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, HUDSheet, VerticalScale, Offset, !Deactivating);
                }
                else if (springFont != null)
                {
                    paragraph.DrawParagraphTeletext(springFont, pointspritebatch, HUDSheet, VerticalScale, Offset, !Deactivating);
                }
            }	
        }
    }
}
