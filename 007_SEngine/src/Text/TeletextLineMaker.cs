/*
 * Types a list of strings out as stacked lines, one line at a time, and draws the lines revealed
 * so far. Each string gets its own TeleText. UpdateLineMaker gives frame time to the line at
 * ActiveLine and moves on when that line reports complete. DrawLineMaker draws every line up to
 * ActiveLine, each a font-height step below the last. An optional line limit turns the list into a
 * window of LineMax lines starting at StartLine, and AutoCompleteLineMaker finishes the current
 * window and scrolls to the next one.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace SEngine.Text
{
    public class TeletextLineMaker : GameObject
    {
        /// <summary>
        /// Read once per line at setup and handed to every TeleText along with the end pause.
        /// </summary>
        private static float TextRate = 0.02f;
        private static float PauseTimeAtEndOfLastLine = 0.01f;
        /// <summary>
        /// Static, so one value scales line spacing for every instance, both in calculateLineHeight
        /// and in drawing; it is set through SetAdditionalMultiplierForLineHelght.
        /// </summary>
        public static float ExtraMultiplier = 1f;

        public bool DrawWithDropShadow;
        public bool UpperCase = true;
  
        /// <summary>
        /// Height of one line before scale, measured from "X" at setup and adjusted for orientation
        /// and LineHeightModifier; it stays 0 if neither font was given.
        /// </summary>
        private float LineSpace;          
        private TeleText[] teletext; 
        /// <summary>
        /// Index of the line being typed; lines before it are complete, and it can reach
        /// teletext.Length once the last line finishes.
        /// </summary>
        private int ActiveLine;
        /// <summary>
        /// -1 means no limit, so every line is in play; otherwise at most this many lines, counted
        /// from StartLine, are updated and drawn.
        /// </summary>
        private int LineMax = -1;
        public bool ParagraphComplete;
        private float LineHeightModifier;
        /// <summary>
        /// First line of the visible window; only AutoCompleteLineMaker moves it forward.
        /// </summary>
        private int StartLine;

        public TeletextLineMaker(List<string> strings, SpriteFont GameFont, bool DrawCursorAtEnd, bool _DrawWithDropShadow = true, float _LineHeightModifier = 1f, float Scale=4f)
        {
            SetUpTeletextLineMaker(strings, DrawCursorAtEnd, _DrawWithDropShadow, _LineHeightModifier, Scale, GameFont, null );
        }

        public TeletextLineMaker(List<string> strings, SpringFont springFont, bool DrawCursorAtEnd, bool _DrawWithDropShadow = true, float _LineHeightModifier = 1f, float Scale = 4f)
        {
            SetUpTeletextLineMaker(strings, DrawCursorAtEnd, _DrawWithDropShadow, _LineHeightModifier, Scale, null, springFont);
        }

        /// <summary>
        /// Both constructors end here with exactly one font set, and only the last line gets the
        /// end cursor.
        /// </summary>
        private void SetUpTeletextLineMaker(List<string> strings, bool DrawCursorAtEnd, bool _DrawWithDropShadow = true, float _LineHeightModifier = 1f, float Scale = 4f, SpriteFont GameFont=null, SpringFont springFont = null)
        {
            LineHeightModifier = _LineHeightModifier;
            DrawWithDropShadow = _DrawWithDropShadow;
            teletext = new TeleText[strings.Count];

            ParagraphComplete = false;
            for (int j = 0; j < strings.Count; j++)
            {
                teletext[j] = new TeleText(strings[j], TextRate, PauseTimeAtEndOfLastLine, false);
                if (j == strings.Count - 1)
                {
                    teletext[j].ShowCursorAtEnd = DrawCursorAtEnd;
                }
            }
            ActiveLine = 0;

            scale = Scale;
            if (GameFont != null)
            {
                LineSpace = GameFont.MeasureString("X").Y;
            }
            else if (springFont != null)
            {
                LineSpace = SpringFontUtil.MeasureString("X", springFont).Y;
            }

            // Portrait converts the spacing through OrientationMath, while landscape scales it by
            // the screen ratio only when the flag is on; LineHeightModifier applies afterwards in
            // both cases.
            if (!Orientation.IsLandscape)
            {
                LineSpace = SEngine.Rendering.OrientationMath.GetFloatToMatchLowerRotation(LineSpace, true); 
            }
            else
            {
                if (Flags.UseTextRatioMultiplier)
                {
                    LineSpace *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
            }
            
            LineSpace *= LineHeightModifier;
        }

        public void AutoCompleteLineMaker()
        {
            int EndOfLines = teletext.Length;
            if (LineMax != -1)
            {
                EndOfLines = LineMax + StartLine;
                // The end index is exclusive, so any value past the last index is clamped to the
                // array length.
                if (EndOfLines > (teletext.Length - 1))
                {
                    EndOfLines = teletext.Length;
                }

                for (int g = StartLine; g < EndOfLines; g++)
                {
                    teletext[g].SetLineComplete();
                    if (EndOfLines == teletext.Length)
                    {
                        ParagraphComplete = true;
                    }
                }

                if ((StartLine + LineMax) < teletext.Length)
                {
                    StartLine += LineMax;
                }
                ActiveLine = StartLine;
                
            }
            else
            {
                // Without a limit every line is completed and ActiveLine rests on the last line,
                // so all lines are drawn.
                for (int i = 0; i < teletext.Length; i++)
                {
                    teletext[i].SetLineComplete();
                    ActiveLine = teletext.Length - 1;
                }
            }
        }
        
        /// <summary>
        /// A line that completes hands over within the same call, because the loop reaches the new
        /// ActiveLine on its next pass and gives it the same DeltaTime. If ActiveLine lands on the
        /// window's end, that line gets no time until the window grows or scrolls.
        /// </summary>
        public void UpdateLineMaker(float DeltaTime)
        {
            int EndOfLines = teletext.Length;
            if (LineMax > -1)
            {
                EndOfLines = LineMax + StartLine;
                if (EndOfLines > (teletext.Length - 1))
                {
                    EndOfLines = teletext.Length;
                }
            }

            for (int i = StartLine; i < EndOfLines; i++)
            {
                if (i == 0)
                {
                    teletext[0].UpdateFlashingCursor(DeltaTime);
                }
                if (i == ActiveLine)
                {
                    bool StringIsComplete = teletext[i].UpdateTeleText(DeltaTime);
                    if (StringIsComplete == true)
                    {
                        ActiveLine++;
                     

                        // Completion is judged against the whole list, not the window, so a window
                        // that ends early leaves ParagraphComplete false.
                        if (ActiveLine >= teletext.Length)
                        {
                            ParagraphComplete = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a single space when there are no lines, otherwise the first line's builder
        /// contents.
        /// </summary>
        public string getFirstString()
        {
            string s = " ";
            if (teletext.Length != 0)
            {
                s = Convert.ToString(teletext[0].builder);
            }

            return s;
        }

        /// <summary>
        /// Height of TotalNumberOfLines lines. Example in landscape: LineSpace 10, scale 4,
        /// ExtraMultiplier 1 and 3 lines give 120. Portrait applies the same aspect factors
        /// DrawLineMaker uses, so calculateLineHeight(n) equals the offset of the n-th visible
        /// line.
        /// </summary>
        public float calculateLineHeight(int TotalNumberOfLines=1)
        {
            if (Orientation.IsLandscape)
            {
                return (LineSpace * scale) * ExtraMultiplier * TotalNumberOfLines;
            }
            else
            {
                return  ((LineSpace * scale) * ExtraMultiplier * TotalNumberOfLines) * Sengine.LesserAspectRatio * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
        }

        /// <summary>
        /// Turns on the window, clamped to the line count; StartLine is left where it is.
        /// </summary>
        public void SetLineLimit_BeforeScroll(int _LineMax)
        {
            LineMax = _LineMax;
            if (LineMax > teletext.Length)
            {
                LineMax = teletext.Length;
            }
        }

        /// <summary>
        /// Widens the window, clamped to the line count, which lets typing resume on a line that
        /// was waiting just past the window's end.
        /// </summary>
        public void IncreaseLineMax(int AddThisMany)
        {
            LineMax += AddThisMany;
            if (LineMax > teletext.Length)
            {
                LineMax = teletext.Length;
            }
        }

        public float calculatTotalHeight()
        {
            return calculateLineHeight(teletext.Length);
        }

        public static void SetAdditionalMultiplierForLineHelght(float ExtraMultiplierValue)
        {
            ExtraMultiplier = ExtraMultiplierValue;
        }

        public void DrawLineMaker(Vector2 TopLeft,SpriteFont GameFont, SpriteBatch pointspritebatch, Vector2 Offset, bool CenterJustify=false )
        {
            DrawLineMaker(TopLeft, pointspritebatch, Offset, CenterJustify, GameFont);
        }

        public void DrawLineMaker(Vector2 TopLeft, SpringFont SpringFontDictionary, SpriteBatch pointspritebatch, Vector2 Offset, bool CenterJustify = false)
        {
            DrawLineMaker(TopLeft, pointspritebatch, Offset, CenterJustify,null,SpringFontDictionary);
        }

        /// <summary>
        /// Draws each window line whose index is at most ActiveLine, using the cursor-free text.
        /// Example in landscape with LineSpace 10, scale 4 and ExtraMultiplier 1: the third visible
        /// line (i - StartLine = 2) lands at TopLeft.Y + 80, plus Offset. Centre-justified calls
        /// also receive the line's full TargetString, and only the SpringFont calls pass UpperCase.
        /// </summary>
        private void DrawLineMaker(Vector2 TopLeft, SpriteBatch pointspritebatch, Vector2 Offset,bool CenterJustify = false, 
            SpriteFont GameFont = null, SpringFont SpringFontDictionary = null)
        {
            float AdditionalNonWideScreenLandscapeMultiplier = 1f;
            if (!Orientation.IsLandscape)
            {
                // Portrait uses the same factors as calculateLineHeight, so the drawn spacing
                // matches the reported height.
                AdditionalNonWideScreenLandscapeMultiplier = Sengine.LesserAspectRatio * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            
            int EndOfLines = teletext.Length;
            if (LineMax != -1)
            {
                EndOfLines = StartLine + LineMax;
                if (EndOfLines > (teletext.Length-1))
                {
                    EndOfLines = teletext.Length;
                }
              
            }

            for (int i = StartLine; i < EndOfLines; i++)
            {
                if (i <= ActiveLine)
                {
                    if (CenterJustify)
                    {
                        if (GameFont != null)
                        {
                            TextFunctions.DrawJustifiedText(Convert.ToString(teletext[i].builderNoCursor), scale,
                             Offset + new Vector2(TopLeft.X, TopLeft.Y + (((LineSpace * (float)((i - StartLine) * AdditionalNonWideScreenLandscapeMultiplier)) 
                             * ExtraMultiplier) * scale)),
                             GetColour(), fAlpha, GameFont, pointspritebatch, DrawWithDropShadow, false, teletext[i].TargetString);
                        }
                        else if (SpringFontDictionary != null)
                        {
                            TextFunctions.DrawJustifiedText(Convert.ToString(teletext[i].builderNoCursor), scale,
                             Offset + new Vector2(TopLeft.X, TopLeft.Y + (((LineSpace * (float)((i-StartLine) * AdditionalNonWideScreenLandscapeMultiplier))
                             * ExtraMultiplier) * scale)),
                             GetColour(), fAlpha, SpringFontDictionary, pointspritebatch, DrawWithDropShadow, UpperCase, teletext[i].TargetString);
                        }
                    }
                    else
                    {
                        if (GameFont != null)
                        {
                            TextFunctions.DrawTextWithDropShadow(Convert.ToString(teletext[i].builderNoCursor), scale,
                             Offset + new Vector2(TopLeft.X, TopLeft.Y + (((LineSpace * (float)((i - StartLine) * AdditionalNonWideScreenLandscapeMultiplier)))
                             * ExtraMultiplier) * scale),
                                 GetColour(), fAlpha, GameFont, pointspritebatch, DrawWithDropShadow, false);
                        }
                        else if (SpringFontDictionary != null)
                        {
                            TextFunctions.DrawTextWithDropShadow(Convert.ToString(teletext[i].builderNoCursor), scale,
                             Offset + new Vector2(TopLeft.X, TopLeft.Y + (((LineSpace * (float)((i - StartLine) * AdditionalNonWideScreenLandscapeMultiplier)))
                             * ExtraMultiplier) * scale),
                             GetColour(), fAlpha, SpringFontDictionary, pointspritebatch, DrawWithDropShadow, false, UpperCase, 1f, 0);
                        }
                    }
                }
            }
        }
    }
}
