/*
 * Lays out the reward part of a journal set's detail view: a "TRADE FOR:" heading, the reward name
 * below it, and a gray paragraph describing the reward. The constructor reports the block's total
 * height through RunningHeight, so the caller can place what comes next. Draw positions each line
 * relative to the one above by adding their locations together.
 */
using SEngine;
using SEngine.Text;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Journal.DetailView.J_UserInfo_Reward.RewardInfo
{
    class RewardInfoManager
    {
        public ParagraphTeletext paragraph;
        Vector2 ExtraOffset;

        Vector2 TextLoc;

        GameObject TradeText;
        GameObject TradeTextDesc;

        string TextToDraw;
        string TradeTextDescString;

        public RewardInfoManager(ref float RunningHeight)
        {
            TextToDraw = "TRADE FOR:";
            TradeText = new GameObject();
            TradeText.scale = AssetContainer.TextScaleFour;
            TradeText.SetAllColours(ColourData.TradeScreenOrange);
            TradeText.vLocation.Y = 5;

            TradeTextDesc = new GameObject();
            TradeTextDesc.scale = AssetContainer.TextScaleThree;
            TradeTextDesc.SetAllColours(0, 0, 0);
            TradeTextDescString = "LEVEL CAP INCREASE";

            // The paragraph is completed at once, so it appears in full rather than typing itself
            // out.
            paragraph = new ParagraphTeletext(false);
            float Scale = AssetContainer.TextScaleTwo;
            string Text = "A NEW LEVEL CAP FOR YOUR HERO! DON'T YOU WANT TO WEAR A NEW CAP?";
            paragraph.SetUpParagraph(Vector2.Zero, 0, AssetContainer.springFont, Scale, Text,
                "XXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, TextSettings.LineHeightMultiplier, false);

            paragraph.AutoCompleteParagraph();

            TextLoc = new Vector2(0, 24);

            paragraph.linemaker.SetAllColours(ColourData.TradeScreenGray);
            
            // The height of this measured sample string gives a line height for the reward name's
            // size.
            Vector2 Size = SpringFontUtil.MeasureString("XyTt", AssetContainer.springFont);

            TradeTextDesc.vLocation.Y = 30;

            // RunningHeight is overwritten, not added to, so the incoming value only serves as a
            // ref target.
            RunningHeight = paragraph.GetHeightOfParagraph();
            // The total is the paragraph height, plus the reward name's 30 offset and line height,
            // plus 10 padding.
            RunningHeight += TradeTextDesc.vLocation.Y + Size.Y * TradeTextDesc.scale;

            ExtraOffset.X = 14;

            RunningHeight += 10;
        }

        public void UpdateRewardInfoManager()
        {
        }
        public void DrawRewardInfoManager(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(TextToDraw, TradeText.scale, TradeText.vLocation + ExtraOffset + Offset, TradeText.GetColour(), TradeText.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
            // The reward name is placed below the heading: 5 + 30 = 35 below the shared offset.
            TextFunctions.DrawTextWithDropShadow(TradeTextDescString, TradeTextDesc.scale, TradeTextDesc.vLocation + ExtraOffset + Offset + TradeText.vLocation, TradeTextDesc.GetColour(), TradeTextDesc.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

            // Example: the paragraph starts at 24 + 5 + 30 = 59 below the shared offset, which
            // puts it under the reward name.
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, TextLoc + TradeText.vLocation + ExtraOffset + Offset + TradeTextDesc.vLocation, false);
        }
    }
}
