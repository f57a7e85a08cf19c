/*
 * Builds and draws an upper-cased, word-wrapped text block describing the tank purchase for the
 * current page. UpdateBuyCost rebuilds the text only when the page changes, then calls
 * SetPositionsOnRotate, which creates a new ParagraphTeletext, wraps the text to a width that
 * depends on orientation, and places the block. DrawBuyDes needs that paragraph, so
 * SetPositionsOnRotate or UpdateBuyCost must run once before the first draw.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Text;
using SEngine.Localization;
using SEngine.Rendering;


namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy
{
    class BuyDes
    {
        public ParagraphTeletext paragraph;

        /// <summary>
        /// Upper-cased at construction and replaced by the formatted buy text once a page is set.
        /// </summary>
        string MasterText;

        public Vector2 Position;
        float HeightOfParagraph;

        bool isBottomText;

        /// <summary>
        /// Starts at -1, so the first UpdateBuyCost call always rebuilds, since a page index is
        /// never negative.
        /// </summary>
        int BuyPageIndex;

        public BuyDes(string TextToDraw, bool iSForBottom=false)
        {
            isBottomText = iSForBottom;
            MasterText = TextToDraw.ToUpper();
            BuyPageIndex = -1;
            
        }

        public void UpdateBuyCost(int CurrentPage, Player player)
        {
            // The cache check keeps the paragraph from being rebuilt on every frame for the same
            // page.
            if (BuyPageIndex != CurrentPage)
            {
                BuyPageIndex = CurrentPage;

                
                // The page index is cast straight to TankLayout, so pages must line up one-to-one
                // with layout values.
                int CurrentNumberOf = TankSetHolder.GetTankLayoutNumberOfTanks((TankLayout)CurrentPage);
                string TheCurrentSize = TankSetHolder.GetTankSizeAsString((TankLayout)CurrentPage, player).ToUpper();

                // Localized format string: {0} receives the tank count and {1} the upper-cased
                // size.
                MasterText = string.Format(Localization.GetText(2059).ToUpper(), CurrentNumberOf, TheCurrentSize);

                SetPositionsOnRotate();
            }
        }




        public void DrawBuyDes(Vector2 Offset, float FAlphaa)
        {
            paragraph.linemaker.fAlpha = FAlphaa;
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, Offset + Position);
        
        }


        public void SetPositionsOnRotate()
        {

            paragraph = new ParagraphTeletext(false);
           
           

            // In landscape, BaseScale divides 3 by this value, so if it returned 4 the width would
            // be 210 * 0.75 = 157.5.
            float Adjustment = OrientationMath.GetScaleToMatchRotation(4);
            float BaseScale = 3 / Adjustment;
            float ParagraphWidth = 210 * BaseScale;

            // Portrait ignores BaseScale and uses a fixed width of 140 times the portrait
            // reduction multiplier.
            if (Orientation.IsLandscape == false)
            { ParagraphWidth = 140* Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant; }
            else
            { Adjustment *= FlagSettings.ScaleFactorForSteam; }

            paragraph.SetUpParagraph(AssetContainer.springFont, MasterText, ParagraphWidth, Adjustment, TextSettings.LineHeightMultiplier);
            paragraph.AutoCompleteParagraph();

            HeightOfParagraph = paragraph.GetHeightOfParagraph();

            Position.Y = 0;
            // This replaces the whole vector, so the Y reset just before it has no effect on the
            // result.
            Position = new Vector2(512, 80+50);


            paragraph.linemaker.SetAllColours(TankSummary.TextCly); 

            // Bottom text keeps X at 512 and moves down to Y 500.
            if (isBottomText == true)
            {
                Position.Y = 500;
            }

        }

        public float GetParagraphHeight()
        { return paragraph.GetHeightOfParagraph(); }
    }
}
