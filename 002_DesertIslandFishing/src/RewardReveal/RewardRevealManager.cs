/*
 * Shows a reward banner over a local screen fade and waits for that fade to finish. On the first
 * tap after that, it starts the global fade and switches back to the game state held in the static
 * field.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.RewardReveal
{
    class RewardRevealManager
    {
        /// <summary>
        /// Must be set before the reveal runs, because it is the only state used when leaving.
        /// </summary>
        internal static GAMESTATE previousgamestatetoreturntoAfterReveal;


        SEngine.ScreenFade screenfade;

        bool Exiting;
        RewardTextHeading rewardtext;
        public RewardRevealManager()
        {
            Exiting = false;
            screenfade = new SEngine.ScreenFade(Game1.WHitePixelRect, false);
            screenfade.BeginFade(false);

            rewardtext = new RewardTextHeading();

            
        }


        public void UpdateRewardRevealManager(float DeltaTime,Player player)
        {

            screenfade.UpdateScreenFade(DeltaTime);

            // Taps are ignored while the local fade is still running.
            if(screenfade.FadeActive==false)
            {
                if(Exiting==false)
                {
                    // A non-negative X in the first tap slot is treated as a tap.
                    if(player.player.touchinput.MultiTouchTapArray[0].X>=0)
                    {
                        Game1.screenfade.BeginFade(true);

                        Game1.SetNextGameState(previousgamestatetoreturntoAfterReveal);
                        // Stops later taps from restarting the fade and the state change.
                        Exiting = true;
                    }


                }

            }



        }

        public void DrawRewardRevealManager()
        {
            rewardtext.DrawRewardTextHeading();
			screenfade.DrawFade(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
        }
    }

    class RewardTextHeading : SEngine.GameObject
    {
        string TextToDraw;
   
        public RewardTextHeading()
        {
            TextToDraw = "YOU GOT A NEW REWARD YAY!";
            scale = AssetContainer.TextScaleFour;
            
            // Centred horizontally at half the reference width, 100 units from the top.
            vLocation = new Vector2(SEngine.Sengine.ReferenceScreenRes.X*0.5f, 100);
        }

        public void UpdateRewardTextHeading(float DeltaTime, Player player)
        {

        }

        public void DrawRewardTextHeading()
        {
            SEngine.TextFunctions.DrawJustifiedText(TextToDraw, scale, vLocation, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);
        }
    }
}
