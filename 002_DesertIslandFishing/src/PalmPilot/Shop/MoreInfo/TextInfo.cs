/*
 * Draws the description paragraph on a shop detail page and, for the watch-ads deal, a countdown
 * of the daily time left. TextInfo reads its text from DData at construction but lays it out into
 * a paragraph only in SetPositionsOnRotate, so that method must run before the first draw. Update
 * refreshes the countdown string every frame. The owning page sets DaysPassed, and that value
 * decides whether the countdown appears.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.PlayerDir;
using SData = DesertIslandFishing.PlayerDir.SData;


namespace DesertIslandFishing.PalmPilot.Shop.MoreInfo
{
    class TextInfo
    {
        string TextToWrite;
        DailyTimeLeftTextRenderer NumberToWrite;
        SEngine.Text.ParagraphTeletext paragraph;
        Vector2 ExtraOffsetForParagraph;
        bool isAnAd;

       public int DaysPassed;

        public TextInfo(SData.SDtaEn sda,Player player)
        {
            TextToWrite = DData.GetDDate(sda.thisShopIconType,player,sda);
            NumberToWrite = new DailyTimeLeftTextRenderer(player);


            // The four monkey and hermit pack types share an empty branch. Only WatchAds sets
            // isAnAd; every other type leaves it false.
            if (sda.thisShopIconType == SData.ThisShopIconType.FirstTimeBuyerMonkeyPack
                || sda.thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.MonkeySalepack
                 || sda.thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.FirstTimeBuyerHermitPack
                  || sda.thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.HermitSalepack  
                ){ }
            else if (sda.thisShopIconType == SData.ThisShopIconType.WatchAds)
            {
                isAnAd = true;
            }
           
           paragraph = new SEngine.Text.ParagraphTeletext(false);
        }

        public void Update(Player player)
        {
            NumberToWrite.Update(player);
        }

        public void DrawTextInfo(Vector2 Offset)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.springFont,
                AssetContainer.pointspritebatch, Offset + ExtraOffsetForParagraph,true);
            if (isAnAd)
            { 
                // The countdown shows only before a day has passed; from day 1 MoreInfoManager
                // draws the pearl icon instead.
                if (DaysPassed <= 0)
                { 
                   NumberToWrite.DrawDailyTimeLeftRenderer(Offset);
                }
            }
        }

        public void SetPositionsOnRotate()
        { 
            float scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f,false);
           
            // The paragraph is rebuilt on each rotation with scale from the orientation helper at
            // base 3. It is then auto-completed and set to 70 percent alpha.
            paragraph.SetUpParagraph(AssetContainer.springFont, TextToWrite, 150f, scale, TextSettings.LineHeightMultiplier);
            paragraph.AutoCompleteParagraph();
            paragraph.linemaker.SetAlpha(0.7f);
            NumberToWrite.SetPositionsOnRotate();
            // The paragraph is drawn at this offset plus the page offset: 512 across and 250 down.
            ExtraOffsetForParagraph = new Vector2(512f, 250f);
        }
    }

    /// <summary>
    /// Countdown block made of a localized header paragraph with the remaining-time string below it
    /// in the arcade font.
    /// </summary>
    class DailyTimeLeftTextRenderer : GameObject
    {
        string NumberText;
        string TextForHeader;
        SEngine.Text.ParagraphTeletext paragraph;
        Vector2 ExtraOffsetForParagraph;
        public DailyTimeLeftTextRenderer(Player player)
        {
            // NumberText holds a single space until the first Update fills it.
            NumberText = " "; TextForHeader = SEngine.Localization.Localization.GetText(2105).ToUpper();
            vLocation = new Vector2(512f, 550f);

            scale = 2f;

            paragraph = new SEngine.Text.ParagraphTeletext(false);
        }

        public void Update(Player player)
        { 
            // Fetched again every frame so the countdown ticks; the player's daily timer decides
            // the string format.
            NumberText = player.tp.tpFM24.GetRemainingDayTimeLeftAsString(Game1.timemanager, true);
        }

        public void DrawDailyTimeLeftRenderer(Vector2 Offset)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.springFont,
               AssetContainer.pointspritebatch, Offset + ExtraOffsetForParagraph, true);
          
            
            TextFunctions.DrawJustifiedText(NumberText, scale,
                Offset + vLocation, GetColour(), fAlpha,
               AssetContainer.ArcadeFont,
               AssetContainer.pointspritebatch, false, false);
        }

        public void SetPositionsOnRotate()
        { 
             // This local scale is used only for laying out the header paragraph.
             float scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false)*1f;
             paragraph.SetUpParagraph(AssetContainer.springFont, TextForHeader, 
                 150f, scale, TextSettings.LineHeightMultiplier);
             paragraph.AutoCompleteParagraph();
             paragraph.linemaker.SetAlpha(0.7f);

             // The header sits at Y 420 and the time string at Y 450, both centred at X 512
             // relative to the page offset.
             ExtraOffsetForParagraph = new Vector2(512f, 420f);

             scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1f,false);

             vLocation = new Vector2(512f, 450f);
        }

    }
}
