using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Text
{
    /// <summary>
    /// A paragraph word-wrapped to a width and typed out line by line by its TeletextLineMaker,
    /// optionally inside a TextFrame. Widths are in font pixels (scale 1): either a given maximum or
    /// the width of a template string such as "XXXXXXXXXX". Each '~' and '\n' forces a line break,
    /// so "A~B" gives two lines and "A~~B" leaves an empty line between them; a word wider than the
    /// width gets a line of its own.
    /// </summary>
    public class ParagraphTeletext
    {
        public TeletextLineMaker linemaker;
        public TextFrame textframe = new TextFrame();
        public List<string> lines = new List<string>();
        public int Numberoflines;

        private bool DrawFrame;
        private bool UpperCase = true;
        private Vector2 TextInset;
        private Action Relayout;

        public ParagraphTeletext(bool _DrawFrame = false)
        {
            DrawFrame = _DrawFrame;
        }

        public bool ParagraphIsComplete
        {
            get { return linemaker != null && linemaker.ParagraphComplete; }
        }

        /// <summary>Whether SpringFont text is measured and drawn upper-cased; set before SetUpParagraph.</summary>
        public void SetUpperCase(bool _UpperCase)
        {
            UpperCase = _UpperCase;
            if (linemaker != null)
            {
                linemaker.UpperCase = _UpperCase;
            }
        }

        /// <summary>Wraps Text to MaxWidth with no frame at the origin. Returns the paragraph height.</summary>
        public float SetUpParagraph(SpringFont springFont, string Text, float MaxWidth, float scale, float LineHeightModifier = 1f)
        {
            return SetUpParagraph(Vector2.Zero, 0f, springFont, scale, Text, "", false, false, 2f, LineHeightModifier, true, MaxWidth);
        }

        /// <summary>
        /// Wraps Text to the width of WidthTemplate, or to MaxWidth when UseMaxWidth. Padding is
        /// extra space, in reference units, between the frame border and the text. Returns the
        /// paragraph height.
        /// </summary>
        public float SetUpParagraph(Vector2 Position, float Padding, SpringFont springFont, float scale, string Text, string WidthTemplate, bool DropShadow,
            bool FlashingCursorAtEnd, float FrameScale, float LineHeightModifier, bool UseMaxWidth = false, float MaxWidth = 0f)
        {
            // The line maker draws upper-cased when UpperCase is set, so lines are measured that way.
            Func<string, float> measure = s => SpringFontUtil.MeasureString(UpperCase ? s.ToUpper() : s, springFont).X;
            float width = UseMaxWidth ? MaxWidth : measure(WidthTemplate);
            lines = WrapText(Text, width, measure);
            linemaker = new TeletextLineMaker(lines, springFont, FlashingCursorAtEnd, DropShadow, LineHeightModifier, scale);
            float lineHeight = linemaker.calculateLineHeight();
            Relayout = () => SetUpParagraph(Position, Padding, springFont, scale, Text, WidthTemplate, DropShadow, FlashingCursorAtEnd, FrameScale, LineHeightModifier, UseMaxWidth, MaxWidth);
            return FinishSetUp(Position, Padding, width * scale, lineHeight, FrameScale);
        }

        public float SetUpParagraph(Vector2 Position, float Padding, SpriteFont GameFont, float scale, string Text, string WidthTemplate, bool DropShadow,
            bool FlashingCursorAtEnd, float FrameScale, float LineHeightModifier, bool UseMaxWidth = false, float MaxWidth = 0f)
        {
            Func<string, float> measure = s => GameFont.MeasureString(s).X;
            float width = UseMaxWidth ? MaxWidth : measure(WidthTemplate);
            lines = WrapText(Text, width, measure);
            linemaker = new TeletextLineMaker(lines, GameFont, FlashingCursorAtEnd, DropShadow, LineHeightModifier, scale);
            Relayout = () => SetUpParagraph(Position, Padding, GameFont, scale, Text, WidthTemplate, DropShadow, FlashingCursorAtEnd, FrameScale, LineHeightModifier, UseMaxWidth, MaxWidth);
            return FinishSetUp(Position, Padding, width * scale, 0f, FrameScale);
        }

        private float FinishSetUp(Vector2 Position, float Padding, float ScaledWidth, float LineHeight, float FrameScale)
        {
            Numberoflines = lines.Count;
            linemaker.UpperCase = UpperCase;
            textframe.scale = FrameScale;
            textframe.vLocation = Position;
            Vector2 border = textframe.CornerSize * FrameScale + new Vector2(Padding, Padding);
            TextInset = border + new Vector2(0f, LineHeight * 0.5f);
            linemaker.vLocation = Position + TextInset;
            textframe.WidthAndHeight = new Vector2(ScaledWidth, GetHeightOfParagraph()) + border * 2;
            return GetHeightOfParagraph();
        }

        public static List<string> WrapText(string Text, float Width, Func<string, float> Measure)
        {
            List<string> result = new List<string>();
            foreach (string paragraph in Text.Split('~', '\n'))
            {
                string line = "";
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && Measure(candidate) > Width)
                    {
                        result.Add(line);
                        line = word;
                    }
                    else
                    {
                        line = candidate;
                    }
                }
                result.Add(line);
            }
            return result;
        }

        public void SetPositionsOnRotate()
        {
            if (Relayout != null)
            {
                Relayout();
            }
        }

        public void UpdateParagraphTeleText(float DeltaTime)
        {
            linemaker.UpdateLineMaker(DeltaTime);
        }

        public void AutoCompleteParagraph()
        {
            linemaker.AutoCompleteLineMaker();
        }

        public float GetHeightOfParagraph()
        {
            return linemaker.calculatTotalHeight();
        }

        public float GetHeightOfLines(int NumberOfLines)
        {
            return linemaker.calculateLineHeight(NumberOfLines);
        }

        public void DrawParagraphTeletext(SpringFont springFont, SpriteBatch spritebatch, Vector2 Offset, bool CenterJustify = false)
        {
            linemaker.DrawLineMaker(linemaker.vLocation, springFont, spritebatch, Offset, CenterJustify);
        }

        /// <summary>
        /// Draws the frame (if this paragraph has one) opened to VerticalScale, and the text once the
        /// frame is fully open and DrawText is set.
        /// </summary>
        public void DrawParagraphTeletext(SpringFont springFont, SpriteBatch spritebatch, Texture2D FrameTexture, float VerticalScale, Vector2 Offset, bool DrawText)
        {
            DrawFrameAt(spritebatch, FrameTexture, VerticalScale, Offset);
            if (DrawText && VerticalScale >= 1f)
            {
                linemaker.DrawLineMaker(linemaker.vLocation, springFont, spritebatch, Offset);
            }
        }

        public void DrawParagraphTeletext(SpriteFont GameFont, SpriteBatch spritebatch, Texture2D FrameTexture, float VerticalScale, Vector2 Offset, bool DrawText)
        {
            DrawFrameAt(spritebatch, FrameTexture, VerticalScale, Offset);
            if (DrawText && VerticalScale >= 1f)
            {
                linemaker.DrawLineMaker(linemaker.vLocation, GameFont, spritebatch, Offset);
            }
        }

        private void DrawFrameAt(SpriteBatch spritebatch, Texture2D FrameTexture, float VerticalScale, Vector2 Offset)
        {
            if (DrawFrame)
            {
                // The frame follows the text, which callers may move through linemaker.vLocation.
                textframe.vLocation = linemaker.vLocation - TextInset;
                textframe.DrawFrame(spritebatch, FrameTexture, Offset, VerticalScale);
            }
        }
    }
}
