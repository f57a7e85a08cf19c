/*
 * Holds a text and builds a ParagraphTeletext for it in SetPositionsOnRotate, with scale and wrap
 * width chosen by orientation. It then records the paragraph's height and sets its colour to dark
 * grey. Draw uses the paragraph built there, so SetPositionsOnRotate has to run first. Position is
 * only ever reset to a Y of 0, so the paragraph draws at the offset it is given.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using SEngine.Text;
using System;

namespace DesertIslandFishing.GeneralUI.DeviceInformation {
    class SimpleParagraphManager {
        public ParagraphTeletext paragraph;

        
        Vector2 TextLoc;

        public float HeightOfParagraph;

        string MasterText;

        Vector2 Position;

        public void UpdateSimpleParagraphManager() {
            

        }
        public void DrawSimpleParagraphManager(Vector2 Offset) {
        

            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, Offset + Position, true);
        }

        public SimpleParagraphManager(String Text) {
            MasterText = Text;
         
        }
        /// <summary>
        /// Builds a new paragraph on each call, so a rotation discards the old layout.
        /// </summary>
        public void SetPositionsOnRotate() {
            paragraph = new ParagraphTeletext();
            float scalebias = OrientationMath.GetScaleToMatchRotation(4f, false);


            string btitle = "";
            float maxWidth = 1;
            // In portrait the wrap width is 110 times the portrait width multiplier. In landscape,
            // maxWidth is still 1 here, so the scale is multiplied by ScaleFactorForSteam and the
            // width becomes 198 divided by that factor: a factor of 2 gives 99.
            if (!Orientation.IsLandscape) {
                maxWidth = 110 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            else {
                scalebias *= FlagSettings.ScaleFactorForSteam * maxWidth;
                maxWidth = 198 / (FlagSettings.ScaleFactorForSteam * maxWidth);
            }

            paragraph.SetUpParagraph(Vector2.Zero, 0f, AssetContainer.springFont, scalebias, MasterText, btitle, false, false, 2, TextSettings.LineHeightMultiplier, true, maxWidth);

           
            // The text is completed at once rather than revealed over time, so the height measured
            // next covers all of it.
            paragraph.AutoCompleteParagraph();
            HeightOfParagraph = paragraph.GetHeightOfParagraph();
            
            Position.Y = 0;
            paragraph.linemaker.SetAllColours(ColourData.PixonaDarkGray);

        }
    }
}
