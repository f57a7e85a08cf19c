/*
 * Shows two centred lines. The first is the click game total, read again from the player's stats
 * on every update but reformatted only when it changes. The second is the next reward target, set
 * by StartGameOrEndResults. Each line is skipped until its text exists. SetPositionsOnRotate
 * places both lines, with the second 1.5 line heights below the first.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.MiniGame_Mouse
{
    /// <summary>
    /// The player's total click-game score and the next reward target, shown while not on the
    /// results screen.
    /// </summary>
    class ScoreDisplay : GameObject
    {
        string TotalText;
        string NextRewardText;
        long TotalScore;
        int NextReward;
        Vector2 SecondLine;

        public ScoreDisplay() : base()
        {
            SetAllColours(ColourData.CGA_Cyan);
        }

        /// <summary>
        /// A target of 0 means every reward has been earned.
        /// </summary>
        public void StartGameOrEndResults(int _NextReward)
        {
            NextReward = _NextReward;
            // Any target above 0 is shown as a number: 500 gives the next reward label followed by
            // ": 500". A target of 0 or below shows the all-rewards text.
            if (NextReward > 0)
                NextRewardText = SEngine.Localization.Localization.GetText((int)StringID.Clk_NextReward).ToUpper() + ": " + NextReward;
            else
                NextRewardText = SEngine.Localization.Localization.GetText((int)StringID.AllRewardsEarned).ToUpper();
        }

        public void updateScoreDisplay(Player player, float DeltaTime)
        {
            long Total = player.stats.GetTotalScoreForClickGame(true);
            // The null check forces the first build even when the total equals TotalScore's
            // starting value of 0.
            if (TotalText == null || Total != TotalScore)
            {
                TotalScore = Total;
                TotalText = SEngine.Localization.Localization.GetText((int)StringID.Total).ToUpper() + ": " + TotalScore;
            }
        }

        public void DrawScoreDisplay(Vector2 Offset)
        {
            if (TotalText != null)
                TextFunctions.DrawJustifiedText(TotalText, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
            if (NextRewardText != null)
                TextFunctions.DrawJustifiedText(NextRewardText, scale, vLocation + SecondLine + Offset, Color.White, fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleThree);
            vLocation = new Vector2(512f, 560f);
            // Portrait moves both lines down by 20.
            if (!Orientation.IsLandscape)
                vLocation.Y = 580f;
            SecondLine = new Vector2(0f, SpringFontUtil.MeasureString("A", AssetContainer.springFont).Y * scale * 1.5f);
        }
    }
}
