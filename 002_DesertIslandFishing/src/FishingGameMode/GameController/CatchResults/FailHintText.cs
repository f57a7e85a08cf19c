/*
 * Lays out an upper-cased hint as a wrapped teletext paragraph and draws it at the caller's offset
 * plus a vertical shift. SetPositionsOnRotate builds the paragraph, so it has to run before
 * DrawFailHintText, which reads the paragraph field directly. It also has to run again after each
 * rotation to re-wrap the text for the new width and scale.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Text;
namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults
{
    class FailHintText
    {
        public ParagraphTeletext paragraph;
        Vector2 Position;
        string MasterText;
        float HeightOfParagraph;
        public  FailHintText(string Text)
        {
            MasterText = Text.ToUpper();
        }
        public void UpdateFailHintText()
        {

        }
        public void DrawFailHintText(Vector2 Offset)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, Offset + Position, true);
        }
        public void SetPositionsOnRotate()
        {
            paragraph = new ParagraphTeletext(false);
            float Scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(4, false);
            float MaxTextLineWidthPixels = 3 / Scale;
            // Wrap width grows as the scale shrinks. With Scale 2 the line width is 1.5 and the
            // paragraph 165 wide. In portrait this is replaced by a fixed 100 times the engine's
            // portrait reduction.
            float MaxParagraphWidth = (110) * MaxTextLineWidthPixels;
            if (Orientation.IsLandscape == false)
            {
                MaxParagraphWidth = (100) * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            else
            {
                Scale *= FlagSettings.ScaleFactorForSteam;
            }
            paragraph.SetUpParagraph(AssetContainer.springFont, MasterText, MaxParagraphWidth, Scale, TextSettings.LineHeightMultiplier);
            paragraph.AutoCompleteParagraph();
            HeightOfParagraph = paragraph.GetHeightOfParagraph();
            Position.Y = 0;
            // Each line beyond two moves the text up 15 units, so four lines give Y = -30, times
            // ScaleFactorForSteam in landscape. Y is reset to 0 first so repeated rotations do not
            // stack the shift.
            if (paragraph.Numberoflines > 2)
            {
                if (Orientation.IsLandscape)
                {
                    Position.Y -= ((paragraph.Numberoflines - 2) * 15)*FlagSettings.ScaleFactorForSteam;
                }
                else
                {
                    Position.Y -= ((paragraph.Numberoflines - 2) * 15);

                }
            }


    }
    }
}
