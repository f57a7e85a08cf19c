using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
    /// <summary>
    /// Runs one pad's vibration: while RumbleTimeRemaining is above zero the motors run at
    /// LeftMotor and RightMotor, and they stop when it runs out.
    /// </summary>
    public class RumbleController
    {
        public float RumbleTimeRemaining;
        public float LeftMotor;
        public float RightMotor;

        private PlayerIndex playerindex;
        private bool running;

        public RumbleController(PlayerIndex _playerindex)
        {
            playerindex = _playerindex;
        }

        public void UpdateRumbleController(float DeltaTime)
        {
            if (RumbleTimeRemaining > 0f)
            {
                RumbleTimeRemaining -= DeltaTime;
                running = GamePad.SetVibration(playerindex, LeftMotor, RightMotor);
            }
            else if (running)
            {
                GamePad.SetVibration(playerindex, 0f, 0f);
                running = false;
            }
        }
    }
}
