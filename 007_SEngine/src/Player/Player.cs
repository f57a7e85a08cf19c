using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Input;

namespace SEngine.Player
{
    /// <summary>
    /// One local player's input: touch (with the mouse acting as a finger) and a gamepad, read
    /// once a frame by UpdatePlayer.
    /// </summary>
    public class Player
    {
        public TouchInput touchinput = new TouchInput();
        public GenericInput genericinput = new GenericInput();

        private PlayerIndex padindex;
        private bool UsesTouch;
        private bool UsesGamePad;

        /// <summary>
        /// Index 0 to 3 picks the gamepad.
        /// </summary>
        public Player(int Index, bool _UsesTouch, bool _UsesGamePad)
        {
            padindex = (PlayerIndex)MathHelper.Clamp(Index, 0, 3);
            UsesTouch = _UsesTouch;
            UsesGamePad = _UsesGamePad;
        }

        public void UpdatePlayer(float DeltaTime)
        {
            if (UsesTouch)
            {
                MouseState mouse = Mouse.GetState();
                MouseStatus.UpdateMouseStatus(mouse);
                touchinput.UpdateTouchInput(TouchPanel.GetState(), mouse);
            }
            if (UsesGamePad)
            {
                genericinput.UpdateGenericInput(GamePad.GetState(padindex));
            }
        }
    }
}
