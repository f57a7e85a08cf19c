/*
 * Runs the treasure island HUD: the cast counter and the completion message. Both are created
 * fresh each time the player's ticket-reset flag is seen outside a retry, and that also spends a
 * ticket. Both are null until then, so that flag has to be set on the first update. Leaving fades
 * the screen out, moves to character swap and restores the hero selected before the island.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.Tutorials;

namespace DesertIslandFishing.GeneralUI.GameHUD.TreasureIslandUI
{
    class TislandUIManager
    {
        CastCounter castcounter;
        CompleteMessage completedScene;

        public TislandUIManager()
        {

        }

        public void UpdateTislandUIManager(Player player, float DeltaTime)
        {
            if (player.livestats.JustUsedTicketResetUI && !player.livestats.IsRetrying)
            {
                castcounter = new CastCounter(player);
                completedScene = new CompleteMessage();
                // Cleared at once, so the reset and the ticket spend happen only once per flag.
                player.livestats.JustUsedTicketResetUI = false;
                // When UseTck returns false, the exit starts at once, but the rest of this update
                // still runs.
                bool UsedTck = player.stats.UseTck();
                if (!UsedTck)
                {
                    //Last cast
                    Exit(player);
                }

                SetPostionsOnRotate();
            }

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPostionsOnRotate();
            }

            bool Exitnow = completedScene.UpdateCompleteMessage(player,DeltaTime);

            // Leaves only after the message is dismissed, and not during a catch result or a
            // retry.
            if (Exitnow &&
                player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.CatchResult && !player.livestats.IsRetrying)
            {
                Exit(player);
            }

            castcounter.UpdateCastCounter(player, DeltaTime);
        }

        void Exit(Player player)
        {
            Game1.screenfade.BeginFade(true);
            Game1.SetNextGameState(GAMESTATE.CharacterSwap);

            player.herocontainer.SetSelectedFriendHero(player.livestats.CharacterBEforeTreasuer);
        }

        public void DrawTislandUIManager()
        {
            castcounter.DrawCastCounter();
            completedScene.DrawCompleteMessage();
        }

        void SetPostionsOnRotate()
        {
            castcounter.SetPositionsOnRotate();
            completedScene.SetPositionOnRotate();
        }
    }
}
