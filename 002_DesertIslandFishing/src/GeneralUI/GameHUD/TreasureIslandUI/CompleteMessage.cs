/*
 * Shows a localized end-of-island message box through a TutorialRenderer once the treasure island
 * cast count reaches 0 and the line is not mid cast, bite or catch. From then on it keeps casting
 * blocked every frame. A confirm press or a tap asks the renderer to complete, and the update
 * returns true once that call reports true; the manager uses that as its signal to leave.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.Tutorials;
using Localization = SEngine.Localization;

namespace DesertIslandFishing.GeneralUI.GameHUD.TreasureIslandUI
{
    class CompleteMessage
    {
        TutorialRenderer renderer;

        bool Active;
        Vector2 Position;

        /// <summary>
        /// Latches true once the message is triggered and is not cleared anywhere in this class.
        /// </summary>
        bool DrawThis = false;

        public CompleteMessage()
        {
            DrawThis = false;
            renderer = new TutorialRenderer(Localization.Localization.GetText(1680),true);
        }

        public bool UpdateCompleteMessage(Player player, float DeltaTime)
        {
            renderer.UpdateTutorialRenderer(DeltaTime);

            // A TI_Tns of 0 means no casts remain; the state checks wait until any cast in
            // progress has resolved and the player is not retrying.
            if(player.stats.TI_Tns.GetUnvallidatedValue() == 0 &&
                player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.CatchResult && player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.WaitingForBite
                && player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.Catching
                && player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.ShortPauseAfterCast && !player.livestats.IsRetrying &&
                !DrawThis)
            {
                SetPositionOnRotate();
                GameFlags.BlockCastingFromUpdatingOrRendering = true;
                DrawThis = true;//At end of tisland.
            }

            if(DrawThis)
            {
                GameFlags.BlockCastingFromUpdatingOrRendering = true;
                // By operator precedence, a confirm press counts in any state, while a tap counts
                // only outside CatchResult.
                if(player.inputmap.ConfirmPressed || 
                    player.player.touchinput.MultiTouchTapArray[0].X > 0 && player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.CatchResult)
                {
                    if(renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void DrawCompleteMessage()
        {
            if (DrawThis)
            {
                renderer.DrawTutorialRenderer(Position);
            }
        }

        public void SetPositionOnRotate()
        {
            Position = new Vector2(400, 200);
            renderer.SetPositionsOnRotate();
            
            // Keeps the box's right edge within X 800; a box 500 wide would end at 900, so it
            // moves left by 100 to X 300.
            if(Position.X+renderer.GetTextBoxWidth() > 800)
            {
                Position.X -= (Position.X + renderer.GetTextBoxWidth()) - 800;
            }

            // Portrait moves the box down to Y 300.
            if(!Orientation.IsLandscape)
            {
                Position.Y = 300;
            }
        }
    }
}
