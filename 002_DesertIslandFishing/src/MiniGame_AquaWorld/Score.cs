/*
 * Shows the current score, the multiplier suffix and the best score, all read from the player's
 * stats. StartNewGame loads the stored best. UpdateScore converts the live score and raises the
 * shown best when it is beaten. DrawScore draws them, and the best score flashes once it has been
 * beaten this game. SetPositionsObRotate must set positions and scale before the first draw.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;
using SEngine.Rendering;


namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class Score : GameObject
    {
        GameObject BestScore;

        int ThisScore;
        int HiScore;
        bool HighScoreFlashing;

        int ScoreMult;
        string XMult;

        
        public Score()
        {
            SetAllColours(AquaWorldData.Darkest_3);

            BestScore = new GameObject();
            BestScore.SetAllColours(AquaWorldData.Palest_0);
        }

        public void StartNewGame(Player player)
        {
            
            HighScoreFlashing = false;
            // Raw scores are divided by 180 and truncated, so a raw 900 shows as 5; UpdateScore
            // converts the live score the same way.
            HiScore = (int)(player.stats.AquaScore / 180f);

            ScoreMult = 0;
            XMult = "";
        }
        
         

        public void UpdateScore(Player player)
        {
            ThisScore = (int)(player.livestats.AquaScore / 180f);

            // The suffix string is rebuilt only when the multiplier changes, not every frame.
            if (ScoreMult != player.livestats.AquaMult)
            {
                ScoreMult = player.livestats.AquaMult;
                // A multiplier of 1 or less shows no suffix, and 3 shows " x3".
                if (ScoreMult <= 1)
                {
                    XMult = "";
                }
                else
                {
                    XMult = " x" + player.livestats.AquaMult;

                }
            }

            if (ThisScore > HiScore)
            {
                HiScore = ThisScore;
                // Once flashing starts it stays on until the next StartNewGame.
                HighScoreFlashing = true;
            }
        }

        public void DrawScore(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow("SCORE: " + ThisScore, scale, Offset + vLocation, BestScore.GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

            if (XMult != "")
            {
                // The multiplier text uses the best score's X but the score's Y, so it sits on the
                // score line.
                TextFunctions.DrawTextWithDropShadow(XMult, scale, Offset + new Vector2(BestScore.vLocation.X, vLocation.Y), BestScore.GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);
            }

            // While flashing, the hi-score is hidden whenever the shared medium flash alpha drops
            // below 0.2.
            if (HighScoreFlashing == false || FlashingAlpha.Medium.fAlpha >= 0.2f)
            {
                TextFunctions.DrawTextWithDropShadow("HI-SCORE: " + HiScore, scale, Offset + BestScore.vLocation, BestScore.GetColour(), fAlpha * 0.7f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);
            }
        }

        public void SetPositionsObRotate()
        {
            BestScore.vLocation = new Vector2(950, 680);
            vLocation = new Vector2(550, 110);

            if (Orientation.IsLandscape)
            {
                vLocation.Y = 105;

                float YDifrence = 100;

                // The net change is 100 times (1 minus the multiplier); with a multiplier of 1.5,
                // Y goes from 680 to 630.
                BestScore.vLocation.Y -= YDifrence * Sengine.ScreenRatioUpwardsMultiplier.Y;
                BestScore.vLocation.Y += YDifrence;
            }

            scale = OrientationMath.GetScaleToMatchRotation(4);
        }

    }
}
