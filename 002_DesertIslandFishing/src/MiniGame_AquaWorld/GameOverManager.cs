/*
 * Runs the game-over screen. Each update ticks the logo and returns true once its exit fade has
 * finished; until then, a released tap or the confirm input asks the logo to start leaving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Rendering;
namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class GameOverManager
    {
        GOverLogo logo;
        public GameOverManager()
        {
            logo = new GOverLogo();
        }
        public bool UpdateAquaTitleScreen(float DeltaTime, Player player)
        {
            if(logo.UpdateGOverLogo(DeltaTime))
            {
                return true;
            }
            // A tap is detected by a positive X in the first release slot.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.ConfirmPressed)
            {
                logo.TryToStart();
            }
            return false;
        }
        public void DrawAquaTitleScreen(Vector2 Offset)
        {
            logo.DrawGOverLogo(Offset);
        }
        public void SetPositionsOnRotate()
        {
            logo.SetPositionsOnRotate();
        }
    }
}
