/*
 * Lays out and draws a wrapped grey paragraph for a detail panel, optionally with a friend
 * portrait beside it. One constructor takes a fish set category and uses its upper-cased name as
 * the text. The other takes a ready message, may add a portrait and drops the heading gap.
 * SetPositionsOnRotate rebuilds the paragraph on every call, picking a wrap width from layout,
 * orientation and screen ratio, and returns the height the caller should reserve. It must run
 * before DrawSetDescription, because the paragraph only exists after it.
 */
using System;
using System.Linq;

using SEngine;
using SEngine.Text;
using SEngine.Rendering;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.HeroSelection.FriendsList.Individual;

namespace DesertIslandFishing.Journal.DetailView.J_SetDescriptionAndReward
{
    class SetDescription
    {
        /// <summary>
        /// Created in SetPositionsOnRotate and null until then.
        /// </summary>
        public ParagraphTeletext paragraph;
        Vector2 TextLoc;
        public float HeightOfParagraph;
        string TextToWrite;

        bool IsLong;
        bool SkipHeading;
        
        Friend_Portrait friend;
        Vector2 FriendPortraitLocation;
        /// <summary>
        /// Extra X shift of the text when a portrait is shown: 60 scaled in landscape, 80 in
        /// portrait.
        /// </summary>
        Vector2 SmallOffsetForTextForFriend;

        public SetDescription(FishSetCategory category)
        {
            TextToWrite = "TEMP TEXT";
            // FishSetCategory.Count counts as no category and keeps the placeholder text.
            if (category != FishSetCategory.Count)
            {
                TextToWrite = FishCategories.GetFishCatagoryName(category, true).ToUpper();
            }
            IsLong = false;
        }
        public SetDescription(string _Text, Post_Data.Hero_Or_FriendName hero)
        {
            TextToWrite = _Text;
            // A message has no heading above it, so SetPositionsOnRotate pulls the text top up.
            SkipHeading = true;

            // Only None gives no portrait. Any other value, the player included, gets one.
            if (hero != Post_Data.Hero_Or_FriendName.None)
            {
                friend = new Friend_Portrait(hero);
            }
        }
        public void DrawSetDescription(Vector2 Offset)
        {

            paragraph.DrawParagraphTeletext(AssetContainer.springFont, AssetContainer.pointspritebatch, TextLoc + Offset + SmallOffsetForTextForFriend, false);

            if (friend != null)
            {
                friend.DrawFriend_Portrait(Offset + FriendPortraitLocation);
            }
        }
        public float SetPositionsOnRotate(bool IsTradeSummary)
        {


            paragraph = new ParagraphTeletext(false);


            FriendPortraitLocation = new Vector2(0, 0);
            float MagicRelativeSpriteScaler3 = 1.5f;
            // Text is drawn at 1.5 times the second text scale, after the asset container's
            // recalculation.
            float TextScaleFactor7 = AssetContainer.TextScaleTwo * MagicRelativeSpriteScaler3;
            TextScaleFactor7 = AssetContainer.RecalculateTextScale(TextScaleFactor7);
            SmallOffsetForTextForFriend = Vector2.Zero;
            string tempsim = "";
            // Wrap width before the division below. This default holds for the non-trade portrait
            // case with the multiplier at 1.
            float MaxX = 283.5f;
            if (IsTradeSummary)
            {
                if (Orientation.IsLandscape)
                {
                    if (friend != null)
                    {
                        SmallOffsetForTextForFriend.X = 60f * FlagSettings.ScaleFactorForSteam;
                        MaxX = 310f;
                        if (Sengine.ScreenRatioUpwardsMultiplier.Y != 1)
                        {
                            MaxX = 330f;
                        }
                    }
                    else
                    {
                        MaxX = 288f;
                        if (Sengine.ScreenRatioUpwardsMultiplier.Y != 1)
                        {
                            MaxX = 315f;
                        }
                    }
                }
                else
                {
                    if (friend != null)
                    {
                        SmallOffsetForTextForFriend.X = 80f;
                        MaxX = 162f;
                        if (Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant != 1)
                        {
                            MaxX = 126f;
                        }
                    }
                    else
                    {
                        MaxX = 207f;
                        if (Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant != 1)
                        {
                            MaxX = 157.5f;
                        }
                    }
                }
            }
            else
            {
                if (IsLong)
                {

                    tempsim = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                    if (Orientation.IsLandscape)
                    {

                        tempsim = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                        if (Sengine.ScreenRatioUpwardsMultiplier.Y != 1)
                        {
                            tempsim = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                        }
                    }
                    else if (Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant != 1)
                    {
                        tempsim = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                    }

                }
                else if (Orientation.IsLandscape)
                {
                    MaxX = 400;
                    if (Sengine.ScreenRatioUpwardsMultiplier.Y != 1)
                    {
                        MaxX = 450;
                    }
                }
                else if (Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant != 1)
                {
                    MaxX = 211.5f;
                }
            }
            // The wrap width is divided by the same factors the text scale is multiplied by. A
            // portrait trade summary with no portrait and multiplier 1 gives 207 / 1.5 = 138.
            if (Orientation.IsLandscape)
            {
                TextScaleFactor7 *= FlagSettings.ScaleFactorForSteam;
                MaxX /= (FlagSettings.ScaleFactorForSteam * MagicRelativeSpriteScaler3);
            }
            else
            {
                MaxX /= MagicRelativeSpriteScaler3;
            }

            paragraph.SetUpParagraph(Vector2.Zero, 0, AssetContainer.springFont, TextScaleFactor7, TextToWrite, tempsim, false, false, 2f, TextSettings.LineHeightMultiplier, true, MaxX);

            paragraph.AutoCompleteParagraph();


            TextLoc = new Vector2(30, 40);
            if (!Orientation.IsLandscape)
            {
                TextLoc.Y = 25;
            }
            else
            {
                TextLoc *= FlagSettings.ScaleFactorForSteam;
            }
            // Without a heading the top gap shrinks to a fifth, e.g. portrait 25 becomes 5.
            if (SkipHeading)
            {
                TextLoc.Y *= 0.2f;
            }
            else if (TextSettings.SpecialHeightForCJK)
            {
                TextLoc.Y += 5;
            }


            ((BObject)paragraph.linemaker).SetAllColours(ColourData.TradeScreenGray);
            TextMeasurement temp2 = SpringFontUtil.MeasureString("XyTt", AssetContainer.springFont);

            // At least three lines of height are always reserved, so a single short line still
            // gets a three-line frame.
            if (paragraph.Numberoflines <= 3)
            {
                HeightOfParagraph = paragraph.GetHeightOfLines(3);
            }
            else
            {
                HeightOfParagraph = paragraph.GetHeightOfParagraph();
            }
            if (friend != null)
            {
                friend.SetPositionsOnRotate();
                FriendPortraitLocation = new Vector2(10, 20);
                friend.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
                FriendPortraitLocation = new Vector2(40, 0);

                // The text moves right by 15 here plus SmallOffsetForTextForFriend when drawn,
                // making room for the portrait.
                TextLoc.X += 15;

                if (!Orientation.IsLandscape)
                {
                    // The portrait's Y becomes 10 * (multiplier - 1): 0 at multiplier 1, 5 at 1.5.
                    float verticaltempextra = 10f;
                    FriendPortraitLocation.Y -= verticaltempextra;
                    FriendPortraitLocation.Y += verticaltempextra * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                }
                else
                {
                    FriendPortraitLocation *= FlagSettings.ScaleFactorForSteam;
                }
            }
            // Callers size the frame from this height.
            return HeightOfParagraph;
        }

    }
}
