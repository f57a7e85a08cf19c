/*
 * Wraps a text box styled as a speech-bubble frame with black text. Callers update it each frame
 * and use the completion methods first to finish the typing and then to detect that it is done.
 * Drawing accepts an extra alpha that is applied only for that draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Text;

namespace DesertIslandFishing.GeneralUI
{
    class InfoBoxManager
    {
        TextBox textbox;
        float TBAlpha, stringAlpha;
        public InfoBoxManager(string TEXT, float Width, Vector3 BoxColour, string SLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX")
        {
            textbox = new TextBox();
            // Scale comes from the rotation-aware, resolution-snapped helper, with an extra
            // multiplier in landscape.
            float scale = SEngine.Rendering.OrientationMath.GetResolutionSnappedScaleToMatchRotation(3);
            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam  ;
            }
            string PrefixText = "";
            textbox.SetUpTextBox(PrefixText + TEXT, AssetContainer.springFont, new Vector2(0, 0), SLength, scale, Width, false, 2, TextSettings.LineHeightMultiplier );
            textbox.paragraph.textframe.SetAllColours(BoxColour);
            // The standard bubble layout is used, but its gradient rectangle is replaced by the
            // white pixel before all frame rectangles are applied.
            var v = TorlaVo.Components.PixelCharacter.SpeechBubbleParamaters.GetStarndardSpeechBubbleParamsLayout(new Vector2Int(346, 16));
            v.gradientRect = Game1.WHitePixelRect;
            textbox.paragraph.textframe.setNewRectangles(v.topLeft, v.topRight, v.bottomLeft, v.bottomRight, v.topBar, v.bottomBar, v.leftBar, v.rightBar, v.gradientRect, v.speechAnchorLeft, v.speechAnchorRight, v.frameWidth, v.cornerSize);
            textbox.paragraph.linemaker.SetAllColours(0, 0, 0);
        }
        public void SetYellow()
        {
            textbox.paragraph.textframe.SetAllColours(1,1,0 );
        }
        public bool WasParagraphComplete_OrFinishItNow()
        {
            // Returns false on the call that forces the paragraph complete and true on later
            // calls, so one press finishes the text and the next confirms.
            if (!textbox.paragraph.ParagraphIsComplete)
            {
                textbox.paragraph.AutoCompleteParagraph();
                return false;
            }
            else
            {
                return true;
            }
        }
        public void UpdateInfoBoxManager(float DeltaTime)
        {
            textbox.UpdateTextBox(DeltaTime);
        }
        public bool TryToComplete_ReturnTrueIfAlradyComplete()
        {
            // Same pattern, but completion is asked of the text box rather than of the paragraph.
            if (!textbox.paragraph.ParagraphIsComplete)
            {
                textbox.AutoCompleteParagraph();
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool CheckComplete()
        {
            return textbox.paragraph.ParagraphIsComplete;
        }
        public float GetTextBoxWidth()
        {
            return textbox.GetTextBoxWidth();
        }
        public void DrawInfoBoxManager(Vector2 Offset, float TextBoxAlphaOverride, SpriteBatch spritebatchtouse)
        {
            // The override multiplies frame and text alpha only for this draw, and the saved
            // values are restored afterwards so the fade does not compound each frame. For
            // example, 0.8 with an override of 0.5 draws at 0.4 and returns to 0.8.
            if (TextBoxAlphaOverride != 1)
            {
                TBAlpha = textbox.paragraph.textframe.fAlpha;
                stringAlpha = textbox.paragraph.linemaker.fAlpha;
                textbox.paragraph.textframe.fAlpha *= TextBoxAlphaOverride;
                textbox.paragraph.linemaker.fAlpha *= TextBoxAlphaOverride;
            }
            textbox.DrawTutorialBox(AssetContainer.springFont, spritebatchtouse , AssetContainer.SpriteSheet, Offset, true);
            if (TextBoxAlphaOverride != 1)
            {
                textbox.paragraph.textframe.fAlpha = TBAlpha;
                textbox.paragraph.linemaker.fAlpha = stringAlpha;
            }
        }
    }
}
