/*
 * Holds one block of uppercase text for a level-up skill description and draws it as a black
 * ParagraphTeletext at a position chosen by screen orientation. SetPositionsOnRotate builds the
 * paragraph, so it must run before DrawTextInfo and again after each rotation to rebuild the line
 * width and location.
 */
using System;

namespace DesertIslandFishing.LevelUp.AboutThisSkill
{
    class TextInfo
    {
      public  SEngine.Text.ParagraphTeletext paragraph;
        Microsoft.Xna.Framework.Vector2 TextLoc;
        string TextToWrite;
        public TextInfo(string TextToUse)
        {
            // The text is uppercased once here, and every later paragraph rebuild reuses this
            // stored copy.
            TextToWrite = TextToUse.ToUpper();
        }
        public void UpdateTextInfo()
        {

        }
        public void DrawTextInfo(Microsoft.Xna.Framework.Vector2 Offset)
        {
            // Throws if SetPositionsOnRotate has not yet created the paragraph.
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, TextLoc + Offset, true);
        }
        public void SetPositionsOnRotate()
        {
            //set up the text length so we dont overextend
            string SummyString = "";
            // The line width limit is 207 in portrait and 252 in landscape. It is 244 in landscape
            // when the vertical screen-ratio multiplier is not 1.
            float W1 = 207;
            if (SEngine.Orientation.IsLandscape)
            {
                W1 = 252;
                if (SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y != 1f)
                {W1 = 244;}
            }
            else
            {
                if (SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant != 1f)
                {
                    // On portrait screens whose width multiplier is not 1, the limit becomes the
                    // measured width of 36 X characters in the current font. That string is also
                    // passed to SetUpParagraph.
                    SummyString = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                    W1 = SEngine.SpringFontUtil.MeasureString(SummyString, AssetContainer.springFont).X;
                }
            }
            paragraph = new SEngine.Text.ParagraphTeletext(false);
            float dd = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
            paragraph.SetUpParagraph(Microsoft.Xna.Framework.Vector2.Zero, 0f, AssetContainer.springFont, dd, TextToWrite, SummyString, false, false, 2f, TextSettings.LineHeightMultiplier, true, W1);
            paragraph.AutoCompleteParagraph();
            ((SEngine.BObject)paragraph.linemaker).SetAllColours(0f,0f,0f);
            if (SEngine.Orientation.IsLandscape)
            {
                // Landscape places the text 70 units right of the reference screen's horizontal
                // centre, while portrait uses a fixed x of 512.
                TextLoc = new Microsoft.Xna.Framework.Vector2(SEngine.Sengine.ReferenceScreenRes.X * 0.5f + 70f, 100f);
            }
            else
            {
                TextLoc = new Microsoft.Xna.Framework.Vector2(512f, 100f);
            }


        }
    }
}
