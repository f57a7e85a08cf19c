/*
 * Runs the click mini-game screen: mouse clicks and screen taps go into a ClickGameController, the
 * mouse graphic animates with each click's result, and either the running score or a results
 * screen is shown. Each update first handles input for the current state, then advances the
 * controller. When that controller update returns true, the score display gets the next reward
 * target and a results screen is built if none exists. After game over, taps are ignored for half
 * a second before one returns to the start screen.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input;

namespace DesertIslandFishing.MiniGame_Mouse
{
    class ClickSimulatorManager
    {
        MouseObject mouseobject;
        /// <summary>
        /// Drawn first every frame; the constructor makes it black.
        /// </summary>
        HeroSelection.HeroInfo.BGroundPix Bg;
        ClickMessage clickmessage;
        ClickGameController clickgamecontroller;
        ScoreDisplay scoredisplay;
        /// <summary>
        /// Null until DoGameOver or Click creates it through their ref parameter.
        /// </summary>
        ResultsScreen resultsscreen;

        /// <summary>
        /// Seconds left before a tap may leave the game-over screen; set to 0.5 each time the
        /// controller update returns true.
        /// </summary>
        float GOTimer;

        /// <summary>
        /// One reward source shared by Click, DoGameOver and the score display's target.
        /// </summary>
        RewardTGT rewardtgt;

        public ClickSimulatorManager(Player player)
        {
            Bg = new HeroSelection.HeroInfo.BGroundPix();
            Bg.SetAllColours(0f, 0f, 0f);
            this.mouseobject = new MouseObject();
            this.clickmessage = new ClickMessage();
            clickgamecontroller = new ClickGameController(player);
            scoredisplay = new ScoreDisplay();
            rewardtgt = new RewardTGT();
            // Receives an out value from GetNextReward that is not used here.
            int EmptyToIgPas;
            scoredisplay.StartGameOrEndResults(rewardtgt.GetNextReward(player.stats.GetTotalScoreForClickGame(true), 2, out EmptyToIgPas));
        }

        public void UpdateClickSimulatorManager(float DeltaTime, Player player)
        {
            
            if (clickgamecontroller.gamestate == MouseGameState.IsGameOver)
            {
                GOTimer -= DeltaTime;
                if (GOTimer <= 0f) 
                {
                    // A first tap with X above 0 counts as a tap on this frame.
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0f)
                    {
                        clickgamecontroller.SetToStartScreen();
                    }
                }
            }
            else
            {
                
                // Mouse buttons take precedence, and touch is read only on frames without a click.
                // With both buttons clicked, LMouseClicked is true, so a left click is sent.
                if (MouseStatus.LMouseClicked == true || MouseStatus.RMouseClicked == true)
                {
                    mouseobject.CLickedButton(MouseStatus.LMouseClicked, this.clickgamecontroller.Click(MouseStatus.LMouseClicked, player,ref resultsscreen,this.rewardtgt));
                }
                else
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X>0f)
                    {
                        // Taps split the screen at X 512, the X where SetPositionsOnRotate places
                        // the mouse graphic. A tap right of it acts as a right click; a tap at or
                        // left of it acts as a left click.
                        if (player.player.touchinput.MultiTouchTapArray[0].X>512f)
                        {
                            mouseobject.CLickedButton(false, this.clickgamecontroller.Click(false, player, ref resultsscreen, this.rewardtgt));
                        }
                        else
                        {
                            mouseobject.CLickedButton(true, this.clickgamecontroller.Click(true, player, ref resultsscreen, this.rewardtgt));
                        }
                    }
                }
            }

            // Runs in every state, including game over.
            if (clickgamecontroller.UpdateClickGameController(DeltaTime) == true)
            {
                GOTimer = 0.5f;
                int EmptyToIgPas;
                scoredisplay.StartGameOrEndResults(rewardtgt.GetNextReward(player.stats.GetTotalScoreForClickGame(true), 2,out EmptyToIgPas));
                // A results screen that already exists, for example one made earlier by Click, is
                // kept rather than rebuilt.
                if (resultsscreen==null)
                {
                    clickgamecontroller.DoGameOver(player,rewardtgt,ref resultsscreen);
                }
            }
            scoredisplay.updateScoreDisplay(player, DeltaTime);
            mouseobject.UpdateMouseObject(DeltaTime);
        }

        public void DrawClickSimulatorManager(Vector2 Offset)
        {
            Bg.DrawBGroundPix(Offset);
            // The mouse graphic is hidden during game over, when the results screen is drawn
            // instead of the score.
            if (clickgamecontroller.gamestate != MouseGameState.IsGameOver)
            {
                mouseobject.DrawMouseObject(Offset);
            }
            clickmessage.DrawClickMessage(this.clickgamecontroller.WaitingForLeft,Offset,(clickgamecontroller.BlockDrawNow>0f),clickgamecontroller.gamestate);
            this.clickgamecontroller.DrawClickGameController();
            if (clickgamecontroller.gamestate == MouseGameState.IsGameOver)
            {
                resultsscreen.DrawResultsScreen(Offset);
            }
            else
            {
                scoredisplay.DrawScoreDisplay(Offset);
            }
            
        }

        public void SetPositionsOnRotate()
        {
            mouseobject.SetPositionsOnRotate();
            // The fixed position is written after the object's own rotate handling.
            mouseobject.vLocation.Y = 250f;
            mouseobject.vLocation.X = 512f;
            Bg.SetPositiinsOnRotate();
            clickmessage.SetPositionsOnRotate();
            clickgamecontroller.SetPositionsOnRotate();
            scoredisplay.SetPositionsOnRotate();
            // The results screen exists only once a game has ended.
            if (resultsscreen!=null) resultsscreen.SetPositionsOnRoate();
        }
    }
}
