/*
 * Draws the training heading and four uppercase stat lines for one hero, in the order level,
 * skill, strength and accuracy, each shown as value over max level. The constructor builds the
 * strings once from localized labels and the player's hero container, so later stat changes appear
 * only in a new instance. SetPositionsOnRotate sets the text scales and line spacing. It must run
 * before the first draw, because those fields start at zero.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;

namespace DesertIslandFishing.HeroSelection.HeroInfo.SkillPanel
{
    class SkillsHeading
        : GameObject
    {
        string TempLevel;
        string TempSkillStat;
        string TempAccuracyStat;
        string TempStrengthStat;
        float BigScale;
        float SmallScale;
        float IncBetweenLines;
        string TrainingText;
        public SkillsHeading(Player player, DesertIslandFishing.Post_Data.Hero_Or_FriendName hero)
        {
            this.vLocation = new Vector2(10, 15);
            this.SetAllColours(ColourData.PixonaDarkGray);

            int MaxLevel = GameFlags.MaxLevel;
            // The treasure hunter's lines show a maximum of 1 instead of the game's max level.
            if (hero == DesertIslandFishing.Post_Data.Hero_Or_FriendName.TreasureHunter)
            {
                MaxLevel = 1;
            }
            TempSkillStat = Localization.Localization.GetText(1332).ToUpper() + ": " + player.herocontainer.GetSkillLevelForBarDisplay(hero, true) + "/" + MaxLevel;
            TempAccuracyStat = Localization.Localization.GetText(1331).ToUpper() + ": " + player.herocontainer.GetAccuracyLevelForBarDisplay(hero, true) + "/" + MaxLevel;
            TempStrengthStat = Localization.Localization.GetText(1334).ToUpper() + ": " + player.herocontainer.GetStrengthForBarDisplay(hero, true) + "/" + MaxLevel;
            TempLevel = Localization.Localization.GetText(1457).ToUpper() + ": " + player.herocontainer.GetLevelLevelForBarDisplay(hero, true) + "/" + MaxLevel;

            TrainingText = Localization.Localization.GetText(1752).ToUpper();
        }
        public void UpdateSkillsHeading()
        {

        }
        public void DrawSkillsHeading(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(TrainingText + ":", BigScale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            // Stat lines are indented by two thirds of the line spacing, and the first starts one
            // and a third spacings below the heading. With the landscape spacing of 30, that gives
            // an indent of 20 and lines at 40, 70, 100 and 130 below the heading.
            Vector2 pos = vLocation + Offset;
            pos.X += IncBetweenLines * 0.6666f;
            pos.Y += IncBetweenLines + IncBetweenLines * 0.3333333f;
           
            TextFunctions.DrawTextWithDropShadow(TempLevel, SmallScale, pos, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            pos.Y += IncBetweenLines;
            TextFunctions.DrawTextWithDropShadow(TempSkillStat, SmallScale, pos, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            pos.Y += IncBetweenLines;
            TextFunctions.DrawTextWithDropShadow(TempStrengthStat, SmallScale, pos, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            pos.Y += IncBetweenLines;
            TextFunctions.DrawTextWithDropShadow(TempAccuracyStat, SmallScale, pos, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }
        public void SetPositionsOnRotate()
        {
            BigScale = AssetContainer.TextScaleFour;
            SmallScale = AssetContainer.TextScaleThree;
            IncBetweenLines = 30;
            // Portrait sizes start from the base sizes 4 and 3. Each goes through the rotation
            // scale and the portrait width multiplier, then through the asset container's
            // text-scale adjustment. The spacing is rescaled from 30.
            if (!Orientation.IsLandscape)
            {
                BigScale = OrientationMath.GetScaleToMatchRotation(4f, false) * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                BigScale = AssetContainer.RecalculateTextScale(BigScale);
                SmallScale = OrientationMath.GetScaleToMatchRotation(3f, false) * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                SmallScale = AssetContainer.RecalculateTextScale(SmallScale);
                IncBetweenLines = OrientationMath.GetScaleToMatchRotation(IncBetweenLines, true);
            }
        }
    }
}
