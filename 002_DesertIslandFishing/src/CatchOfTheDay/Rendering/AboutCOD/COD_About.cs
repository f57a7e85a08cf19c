/*
 * Shows the Daily Catch about page: a frame with a fixed rules paragraph drawn at (512, 250) from
 * the page offset, and a time-left renderer updated each frame. The paragraph is only configured
 * in SetPositionsOnRotate, where it is set up at a rotation-matched scale, auto-completed and
 * faded to alpha 0.7. That method must run before DrawCOD_About.
 */
using DesertIslandFishing.PalmPilot.Shop.MoreInfo;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using SEngine.Text;

namespace DesertIslandFishing.CatchOfTheDay.Rendering.AboutCOD
{
class COD_About
    {
        string TextToWrite;
        DailyTimeLeftTextRenderer NumberToWrite;
        ParagraphTeletext paragraph;
        Vector2 ExtraOffsetForParagraph;
        DFram frame;
        public COD_About(Player player)
        {
            this.frame = new DFram();
            this.paragraph = new ParagraphTeletext();
            // The rules are held as one "~~"-joined string and handed to the paragraph on every
            // SetPositionsOnRotate.
            this.TextToWrite = "Daily Catch" + "~~" +
                "Try and catch the target fish."
                + "~~" + "join a fishing club with your friends to add your scores together."
                + "~~" + "Catch these fish to get access to a special island."
                + "~~" + "Win the daily challenge, and place an item of your choice on the island for the rest of the world to see!";
            NumberToWrite = new DailyTimeLeftTextRenderer(player);
        }
        public void UpdateCOD_About(float DeltaTime, Player player)
        {
            NumberToWrite.Update(player);
        }
        public void DrawCOD_About(Vector2 Offset)
        {
            this.frame.DrawDFram(Offset, false);
            // paragraph is created in the constructor and must be set up by SetPositionsOnRotate
            // before drawing.
            this.paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, Offset + this.ExtraOffsetForParagraph, true);
        }

        public void SetPositionsOnRotate()
        {
            var scale = OrientationMath.GetScaleToMatchRotation(3);
            // Rebuilds the paragraph from TextToWrite each time, so a rotation resets its layout
            // and state.
            this.paragraph.SetUpParagraph(AssetContainer.springFont, this.TextToWrite, 150, scale, TextSettings.LineHeightMultiplier);

            // Must follow SetUpParagraph, since it acts on the paragraph just set up.
            this.paragraph.AutoCompleteParagraph();

            this.paragraph.linemaker.SetAlpha(.7f);

            this.NumberToWrite.SetPositionsOnRotate();

            this.ExtraOffsetForParagraph = new Vector2(1024 / 2, 250);

            this.frame.SetPositionsOnRotate();
        }
    }
}
