/*
 * Turns one keyboard snapshot per frame into per-key flags. Each Key call feeds one key's down and
 * up state to UpdateKeyboardState. That method compares it with the held flag kept from the
 * previous frame and sets the held and pressed-this-frame flags. The held flags are the only state
 * carried between frames, so SetUpKeyboardState must run once per frame for the pressed flags to
 * last exactly one frame. Which flags are public differs by key; the rest are private but still
 * needed for the edge test.
 */
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
    /// <summary>
    /// Keyboard flags refreshed once a frame by SetUpKeyboardState. *_Held is true while the key
    /// is down; *_Pressed and *_PressedThisFrame only on the frame it goes down.
    /// </summary>
    public static class PC_KeyState
    {
        public static bool Spacebar_Held, Spacebar_PressedThisFrame;
        public static bool Enter_Pressed;
        public static bool Escape_PressedThisFrame, Backspace_PressedThisFrame, Three_PressedThisFrame;
        public static bool Left_Held, Left_Pressed, Right_Held, Right_Pressed, Up_Held, Down_Held;
        public static bool A_Held, A_PressedThisFrame, B_PressedThisFrame, D_Held, D_PressedThisFrame, E_Held, P_PressedThisFrame;
        public static bool Q_Held, R_PressedThisFrame, S_Held, S_PressedThisFrame, W_Held, W_PressedThisFrame, Y_PressedThisFrame, Z_Held;

        /// <summary>
        /// These private held and pressed flags are still updated on every call; the held ones
        /// carry the previous frame's state.
        /// </summary>
        private static bool Enter_Held, Escape_Held, Backspace_Held, Three_Held, Up_Pressed, Down_Pressed;
        private static bool B_Held, E_Pressed, P_Held, Q_Pressed, R_Held, Y_Held, Z_Pressed;

        public static void SetUpKeyboardState()
        {
            SetUpKeyboardState(Keyboard.GetState());
        }
        /// <summary>
        /// A second call in the same frame with the key still down clears its pressed flag, because
        /// held is already true.
        /// </summary>
        public static void SetUpKeyboardState(KeyboardState keys)
        {
            Key(keys, Keys.Space, ref Spacebar_Held, ref Spacebar_PressedThisFrame);
            Key(keys, Keys.Enter, ref Enter_Held, ref Enter_Pressed);
            Key(keys, Keys.Escape, ref Escape_Held, ref Escape_PressedThisFrame);
            Key(keys, Keys.Back, ref Backspace_Held, ref Backspace_PressedThisFrame);
            Key(keys, Keys.D3, ref Three_Held, ref Three_PressedThisFrame);
            Key(keys, Keys.Left, ref Left_Held, ref Left_Pressed);
            Key(keys, Keys.Right, ref Right_Held, ref Right_Pressed);
            Key(keys, Keys.Up, ref Up_Held, ref Up_Pressed);
            Key(keys, Keys.Down, ref Down_Held, ref Down_Pressed);
            Key(keys, Keys.A, ref A_Held, ref A_PressedThisFrame);
            Key(keys, Keys.B, ref B_Held, ref B_PressedThisFrame);
            Key(keys, Keys.D, ref D_Held, ref D_PressedThisFrame);
            Key(keys, Keys.E, ref E_Held, ref E_Pressed);
            Key(keys, Keys.P, ref P_Held, ref P_PressedThisFrame);
            Key(keys, Keys.Q, ref Q_Held, ref Q_Pressed);
            Key(keys, Keys.R, ref R_Held, ref R_PressedThisFrame);
            Key(keys, Keys.S, ref S_Held, ref S_PressedThisFrame);
            Key(keys, Keys.W, ref W_Held, ref W_PressedThisFrame);
            Key(keys, Keys.Y, ref Y_Held, ref Y_PressedThisFrame);
            Key(keys, Keys.Z, ref Z_Held, ref Z_Pressed);
        }

        /// <summary>
        /// Key reports only held and pressed; the released result goes to a local.
        /// </summary>
        private static void Key(KeyboardState keys, Keys key, ref bool Held, ref bool PressedThisFrame)
        {
            bool released = false;
            UpdateKeyboardState(ref Held, ref released, ref PressedThisFrame, keys.IsKeyDown(key), keys.IsKeyUp(key));
        }

        /// <summary>
        /// Steps one button's flags from the held flag of the last frame: pressed-this-frame on
        /// the frame it goes down, released-this-frame on the frame it comes up.
        /// </summary>
        public static void UpdateKeyboardState(ref bool Held, ref bool ReleasedThisFrame, ref bool PressedThisFrame, bool IsDown, bool IsUp)
        {
            // Example: held false and key down gives pressed true and held true. On the next
            // frame, with the key still down, pressed turns false.
            PressedThisFrame = IsDown && !Held;
            ReleasedThisFrame = IsUp && Held;
            Held = IsDown;
        }
    }
}
