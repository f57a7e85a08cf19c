using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.MiniGame_Mouse
{
    /// <summary>
    /// Rules of the click game: clicks must alternate left, right, left... A right click scores a
    /// point; a wrong click or the end of the round timer ends the game.
    /// </summary>
    class ClickGameController
    {
        public MouseGameState gamestate;

        /// <summary>
        /// The button the next click must be.
        /// </summary>
        public bool WaitingForLeft;

        /// <summary>
        /// Time left in which the click message is held back, after a wrong click or a game over.
        /// </summary>
        public float BlockDrawNow;

        internal const float RoundTime = 10f;

        int Score;
        float TimeLeft;
        bool RoundJustEnded;

        GameObject TimerBar;
        Vector2 TimerBarVScale;

        public ClickGameController(Player player)
        {
            TimerBar = new GameObject();
            TimerBar.DrawRect = Game1.WHitePixelRect;
            TimerBar.SetAllColours(ColourData.CGA_Cyan);
            TimerBar.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            SetToStartScreen();

            player.exlaims.StartedClickFGame(player);
        }

        /// <summary>
        /// Returns true when the click was the one expected. A click on the start screen only
        /// begins a round (the results of an earlier round are dropped then); a wrong click ends
        /// it.
        /// </summary>
        public bool Click(bool WasLeft, Player player, ref ResultsScreen resultsscreen, RewardTGT rewardtgt)
        {
            if (gamestate == MouseGameState.IsGameOver)
                return false;

            if (gamestate == MouseGameState.StartScreen)
            {
                gamestate = MouseGameState.Playing;
                Score = 0;
                TimeLeft = RoundTime;
                WaitingForLeft = true;
                resultsscreen = null;
                return true;
            }

            if (WasLeft == WaitingForLeft)
            {
                Score++;
                player.stats.AddPoint();
                player.playerachievements.AddClickToCLickSim(player);
                WaitingForLeft = !WaitingForLeft;
                return true;
            }

            RoundJustEnded = true;
            DoGameOver(player, rewardtgt, ref resultsscreen);
            return false;
        }

        public void SetToStartScreen()
        {
            gamestate = MouseGameState.StartScreen;
            WaitingForLeft = true;
            BlockDrawNow = 0f;
            Score = 0;
            TimeLeft = RoundTime;
        }

        /// <summary>
        /// Returns true on the frame a round ends, by the timer or by a wrong click.
        /// </summary>
        public bool UpdateClickGameController(float DeltaTime)
        {
            if (BlockDrawNow > 0f)
                BlockDrawNow -= DeltaTime;

            if (gamestate == MouseGameState.Playing)
            {
                TimeLeft -= DeltaTime;
                if (TimeLeft <= 0f)
                {
                    TimeLeft = 0f;
                    gamestate = MouseGameState.IsGameOver;
                    RoundJustEnded = true;
                }
            }

            if (RoundJustEnded)
            {
                RoundJustEnded = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ends the round: keeps the best score, and builds the results against the next reward
        /// target for the player's total.
        /// </summary>
        public void DoGameOver(Player player, RewardTGT rewardtgt, ref ResultsScreen resultsscreen)
        {
            gamestate = MouseGameState.IsGameOver;
            BlockDrawNow = 0.5f;

            bool WasNewBest;
            int Best = player.stats.GetBestClickyScore(Score, out WasNewBest);
            long Total = player.stats.GetTotalScoreForClickGame(false);
            int NextRewardIndex;
            int NextReward = rewardtgt.GetNextReward(Total, 2, out NextRewardIndex);

            resultsscreen = new ResultsScreen(Score, WasNewBest, Total, Best, NextReward, player);

            player.SaveThisPlayer(false, false, false);
        }

        public void DrawClickGameController()
        {
            if (gamestate == MouseGameState.Playing)
            {
                TimerBar.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, new Vector2(TimerBarVScale.X * (TimeLeft / RoundTime), TimerBarVScale.Y));
            }
        }

        public void SetPositionsOnRotate()
        {
            TimerBar.vLocation = new Vector2(112f, 720f);
            TimerBarVScale = new Vector2(800f, OrientationMath.GetScaleToMatchRotation(8f));
            if (!Orientation.IsLandscape)
            {
                TimerBar.vLocation.Y = 690f;
            }
        }
    }
}
