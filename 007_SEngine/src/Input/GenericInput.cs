/*
 * Turns one gamepad's state into per-frame flags. Call UpdateGenericInput once each frame. The
 * pressed-this-frame flags compare against the state kept in last, so skipped or repeated calls
 * break that edge detection. The first call compares against a default state with nothing down, so
 * a button already held then reads as pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using PadButtons = Microsoft.Xna.Framework.Input.Buttons;

namespace SEngine.Input
{
    /// <summary>
    /// One gamepad's state for the frame, as held and pressed-this-frame flags, with the stick and
    /// triggers also given with a dead zone applied (the *_Filtered values).
    /// </summary>
    public class GenericInput
    {
        private const float DeadZone = 0.2f;

        public MobileButtonState mobilbuttonstate = new MobileButtonState();

        public Vector2 LStick_Raw;
        public Vector2 LStick_Filtered;
        public float L2_AnalogueValue;
        public float R2_AnalogueValue;
        public float LTriggerAnalogueFilterred;

        public bool AnyButtonPressedThisFrame;
        public bool AnyButtonHeldPressedThisFrame;
        public bool Controller_Xbox_A_PressedThisFrame;
        public bool Controller_Xbox_A_ButtonHeld;
        public bool Controller_Xbox_B_PressedThisFrame;
        public bool Controller_L1_PressedThisFrame;
        public bool Controller_R1_PressedThisFrame;
        public bool Controller_DPadUpHeld;
        public bool Controller_DPadDownHeld;
        public bool Controller_DPadLeftHeld;
        public bool Controller_DPadRightHeld;

        private GamePadState last;

        public void UpdateGenericInput(GamePadState state)
        {
            LStick_Raw = state.ThumbSticks.Left;
            // The dead zone tests the stick's length and keeps or zeroes the whole vector. (0.15,
            // 0.1), about 0.18 long, becomes zero, while (0.3, 0) passes unscaled.
            LStick_Filtered = LStick_Raw.Length() > DeadZone ? LStick_Raw : Vector2.Zero;
            L2_AnalogueValue = state.Triggers.Left;
            R2_AnalogueValue = state.Triggers.Right;
            // Only the left trigger gets a filtered value; the right trigger is raw only.
            LTriggerAnalogueFilterred = L2_AnalogueValue > DeadZone ? L2_AnalogueValue : 0f;

            Controller_Xbox_A_ButtonHeld = state.Buttons.A == ButtonState.Pressed;
            Controller_Xbox_A_PressedThisFrame = Pressed(state, last, PadButtons.A);
            Controller_Xbox_B_PressedThisFrame = Pressed(state, last, PadButtons.B);
            Controller_L1_PressedThisFrame = Pressed(state, last, PadButtons.LeftShoulder);
            Controller_R1_PressedThisFrame = Pressed(state, last, PadButtons.RightShoulder);
            Controller_DPadUpHeld = state.DPad.Up == ButtonState.Pressed;
            Controller_DPadDownHeld = state.DPad.Down == ButtonState.Pressed;
            Controller_DPadLeftHeld = state.DPad.Left == ButtonState.Pressed;
            Controller_DPadRightHeld = state.DPad.Right == ButtonState.Pressed;
            // The pad's Back button press sets the same flag as the mobile back tap.
            mobilbuttonstate.MobileBackButtonIsTapped = Pressed(state, last, PadButtons.Back);

            // The any-button flags cover only these eight, so the d-pad, triggers and stick
            // movement don't count.
            PadButtons[] face = { PadButtons.A, PadButtons.B, PadButtons.X, PadButtons.Y, PadButtons.Start, PadButtons.Back, PadButtons.LeftShoulder, PadButtons.RightShoulder };
            AnyButtonPressedThisFrame = false;
            AnyButtonHeldPressedThisFrame = false;
            foreach (PadButtons button in face)
            {
                AnyButtonPressedThisFrame |= Pressed(state, last, button);
                AnyButtonHeldPressedThisFrame |= state.IsButtonDown(button);
            }
            // last is stored only after every comparison has used the old state.
            last = state;
        }

        private static bool Pressed(GamePadState now, GamePadState before, PadButtons button)
        {
            return now.IsButtonDown(button) && !before.IsButtonDown(button);
        }
    }
}
