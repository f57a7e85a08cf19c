/*
 * Game-over screen: it draws one sprite and reports when the player dismisses it. Input is ignored
 * for the first 0.3 seconds, so input arriving as the screen opens does not dismiss it at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.ExtraTerrestrial.ETgame;
using SEngine;
using SEngine.Rendering;
namespace DesertIslandFishing.ExtraTerrestrial.ETGameOver
{
    class ETGameOverManager
    {
        /// <summary>
        /// Seconds since the screen opened; it counts up to 0.3 and then stops.
        /// </summary>
        float BlockTimer;
        DeadNess deadness;

        public ETGameOverManager()
        {
            deadness = new DeadNess();
        }
        public bool UpdateETGameOverManager(Player player, float DeltaTime)
        {

            if (BlockTimer < 0.3f)
            {
                BlockTimer += DeltaTime;
            }
            else
            {
                // After the delay, a confirm press or a first tap with X above 0 returns true, and
                // ETGameManager restarts from the title on the next frame.
                if (player.inputmap.ConfirmPressed || player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    return true;
                }
            }
             return false;
        }
        public void DrawETGameOverManager(Vector2 Offset)
        {
            deadness.DrawDeadNess(Offset);
        }

        public void SetPositionsOnRotate()
        {
            deadness.SetPositonsOnRotate();
        }
    }

    /// <summary>
    /// The game-over sprite. SetPositonsOnRotate must run before it is drawn, since that call sets
    /// its scale and places it at (512, 300).
    /// </summary>
    class DeadNess : GameObject
    {
        public DeadNess()
        {
            DrawRect = new Rectangle(0, 92, 25, 23);
            SetDrawOriginToCentre();
            SetAllColours(0.8f, 0.2f, 0.2f);


        }

        public void DrawDeadNess(Vector2 Offset)
        {
            base.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }
        public void SetPositonsOnRotate()
        {
            base.scale = OrientationMath.GetScaleToMatchRotation(SceneData.RetroPixelSize);

            vLocation.X = 512;
            vLocation.Y = 300;

        }
    }
}
