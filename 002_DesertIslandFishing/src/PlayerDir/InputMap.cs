/*
 * Turns one player's gamepad, keyboard and the shared GenericInput snapshot into per-frame flags
 * and values that game code reads as plain fields. UpdateInputMap is the per-frame entry: it first
 * runs UpdateRevisedInputState, which polls this controller into three button arrays indexed by
 * XboxButtonIndices and folds keys and left-stick directions into them. It then refreshes
 * PC_KeyState and the debug flags for player 0 when a keyboard is present, and finally derives
 * menu, movement, cast and drag values. CopyDrag pushes the stick drag into the player's touch
 * input, and ClearAllInput resets most of this state. Keys are mapped onto buttons only for player
 * index 0, but the later generic section reads PC_KeyState for every player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Input;
using System;

namespace DesertIslandFishing.PlayerDir
{
    class InputMap
    {
        #region Classes

        //====================================================================================================
        //====================================================================================================

        #endregion

        #region Variables

        //===================================================================================================
        //===================================================================================================

        public bool DebugSpeedUpTapped = false;
        /// <summary>
        /// These debug flags are rewritten only inside the keyboard block of UpdateInputMap.
        /// Without a keyboard, or for players other than 0, they keep whatever value they last had.
        /// </summary>
        public bool DebugPauseTapped = false;
        public bool DebugSkipGameTapped = false;
        public bool DebugRotate = false;
        public bool DebugToggleTrackerHasBeenClaimed = false;
        public bool DoUIScaleToggle = false;

        /// <summary>
        /// Cleared at the start of each derivation and set only by the mobile back button.
        /// </summary>
        public bool BackTapped = false;

        public bool CastButtonPressed = false;
        /// <summary>
        /// Either 1 while the spacebar is held, or the R2 trigger's analogue value.
        /// </summary>
        public float AnalogueLineForce = 0f;

        public bool ConfirmPressed = false;
        public bool CancelPressed = false;
        public bool MenuDownHeld = false;
        public bool MenuUpHeld = false;
        public bool MenuLeftHeld = false;
        public bool MenuRightHeld = false;

        /// <summary>
        /// Each direction flag is true if the D-pad, the arrow key, the matching WASD key or the
        /// sign of the filtered left stick points that way.
        /// </summary>
        public bool W_UpSTick_OrUpWrrow_OrUpDPad = false;
        public bool A_LeftSTick_OrLefWrrow_OrLDPad = false;
        public bool D_RightSTick_OrRWrrow_OrRDPad = false;
        public bool S_DownSTick_OrDWrrow_OrDownDPad = false;

        public bool AnyButtonPressed;
        public Vector2 LStick_Unfiltered;

        /// <summary>
        /// Holds the same filtered left-stick X as LateralDragValue.
        /// </summary>
        public float XLStick_Tindrag = 0f;
        public bool AnalogueLStickDragActive = false;
        /// <summary>
        /// Written only while the filtered stick Y is non-zero, so it keeps its last value after
        /// the stick is released. Read it together with AnalogueLStickDragActive.
        /// </summary>
        public float VerticalDragThisFrame;
        public float LTriggerFiltered = 0f;

        /// <summary>
        /// The sum of both analogue triggers, so it can reach twice a single trigger's maximum.
        /// </summary>
        public float AquaThrust = 0f;

        /// <summary>
        /// A signed ramp clamped to [-1, 1] that grows while the stick is held vertically and
        /// scales the drag speed.
        /// </summary>
        float DragAccelerator = 0f;

        public bool CycleLeft_LB = false;
        public bool CycleRight_RB = false;

        public float LateralDragValue = 0f;

        public bool ET_Walk = false;
        public bool ETJumpHeld = false;
        public bool ET_JumpPressed = false;

        public bool TindragPass = false;
        public bool TindragCatch = false;

        /// <summary>
        /// Three parallel arrays of length XboxButtonIndices.Total, one slot per button entry.
        /// </summary>
        public bool[] GamePadButtonTypePressedThisFrame;
        public bool[] GamePadButtonTypeHeld;
        public bool[] GamePadButtonTypeReleasedFrame;

        public bool ControllerIsConnected = false;

        /// <summary>
        /// Used only to turn raw left-stick values into the directional held slots.
        /// </summary>
        private float DeadZone = .2f;

        /// <summary>
        /// playerindex decides whether keyboard mappings apply (only 0). ThisPlayerControllerIndex
        /// decides which gamepad is polled and which pad rumbles.
        /// </summary>
        int playerindex;

        public GamePadState currentState;

        public RumbleController rumblecontroller; //Note: We create a separate rumble controller for each player now...

        PlayerIndex ThisPlayerControllerIndex;

        /// <summary>
        /// Raw thumbstick values from GamePad.GetState, unlike the filtered values taken from
        /// GenericInput.
        /// </summary>
        Vector2 LStickValue;
        Vector2 RStickValue;

        #endregion

        #region Constructor
        //====================================================================================================
        //====================================================================================================

        public InputMap(int _playerindex, PlayerIndex _ThisPlayerControllerIndex)
        {
            ThisPlayerControllerIndex = _ThisPlayerControllerIndex;
            playerindex = _playerindex;
            GamePadButtonTypePressedThisFrame = new bool[(int)XboxButtonIndices.Total];
            GamePadButtonTypeHeld = new bool[(int)XboxButtonIndices.Total];
            GamePadButtonTypeReleasedFrame = new bool[(int)XboxButtonIndices.Total];
            rumblecontroller = new RumbleController(ThisPlayerControllerIndex);
        }

        #endregion

        #region Update

        //===================================================================================================
        //====================================================================================================

        void UpdateRevisedInputState(GenericInput genericinput)
        {
            
            // Rumble advances by GameFlags.ReferencedDeltaTime rather than the DeltaTime given to
            // UpdateInputMap.
            rumblecontroller.UpdateRumbleController(GameFlags.ReferencedDeltaTime);
            //Get current State...
            currentState = GamePad.GetState(ThisPlayerControllerIndex);
            ControllerIsConnected = currentState.IsConnected;
            
            //Get Button States...
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_Y], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.Xbox_Y], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_Y], (currentState.Buttons.Y == ButtonState.Pressed), (currentState.Buttons.Y == ButtonState.Released));
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_A], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.Xbox_A], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_A], (currentState.Buttons.A == ButtonState.Pressed), (currentState.Buttons.A == ButtonState.Released));
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_B], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.Xbox_B], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_B], (currentState.Buttons.B == ButtonState.Pressed), (currentState.Buttons.B == ButtonState.Released));
            // The Gameplay entries read the same physical buttons as the Xbox_ entries above, so
            // each of Y, A and B feeds two separately tracked slot sets.
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.GameplayY], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.GameplayY], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.GameplayY], (currentState.Buttons.Y == ButtonState.Pressed), (currentState.Buttons.Y == ButtonState.Released));
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.GameplayStart], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.GameplayStart], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.GameplayStart], (currentState.Buttons.Start == ButtonState.Pressed), (currentState.Buttons.Start == ButtonState.Released));
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.GameplayA], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.GameplayA], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.GameplayA], (currentState.Buttons.A == ButtonState.Pressed), (currentState.Buttons.A == ButtonState.Released));
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.GameplayX], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.GameplayX], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.GameplayX], (currentState.Buttons.X == ButtonState.Pressed), (currentState.Buttons.X == ButtonState.Released));
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.GameplayB], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.GameplayB], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.GameplayB], (currentState.Buttons.B == ButtonState.Pressed), (currentState.Buttons.B == ButtonState.Released));

            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_LB], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.Xbox_LB], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_LB], (currentState.Buttons.LeftShoulder == ButtonState.Pressed), (currentState.Buttons.LeftShoulder == ButtonState.Released));
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_Lstick], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.Xbox_Lstick], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_Lstick], (currentState.Buttons.LeftStick == ButtonState.Pressed), (currentState.Buttons.LeftStick == ButtonState.Released));

            // The right shoulder only forces the LB held slot true; its pressed and released slots
            // come from the left shoulder alone.
            if (currentState.Buttons.RightShoulder == ButtonState.Pressed)
            {
                GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_LB] = true;
            }

            
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_LEFT], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.Xbox_DPad_LEFT], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_DPad_LEFT], (currentState.DPad.Left == ButtonState.Pressed), (currentState.DPad.Left == ButtonState.Released));
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_RIGHT], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.Xbox_DPad_RIGHT], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_DPad_RIGHT], (currentState.DPad.Right == ButtonState.Pressed), (currentState.DPad.Right == ButtonState.Released));

            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_DOWN], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.Xbox_DPad_DOWN], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_DPad_DOWN], (currentState.DPad.Down == ButtonState.Pressed), (currentState.DPad.Down == ButtonState.Released));
            PC_KeyState.UpdateKeyboardState(ref GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_UP], ref GamePadButtonTypeReleasedFrame[(int)XboxButtonIndices.Xbox_DPad_UP], ref GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_DPad_UP], (currentState.DPad.Up == ButtonState.Pressed), (currentState.DPad.Up == ButtonState.Released));


            LStickValue = currentState.ThumbSticks.Left;
            RStickValue = currentState.ThumbSticks.Right;

           //Now override these values for this thumbstick in our Custom framework...

            GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_LEFT + 4] = GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_LEFT];
            // The entries four past each D-pad index start each frame as a copy of the physical
            // D-pad held state. The arrow keys and left stick below can only set them true, never
            // clear them.
            GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_RIGHT + 4] = GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_RIGHT];
            
            GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_DOWN + 4] = GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_DOWN];
            GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_UP + 4] = GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_UP];
            // The AnyButton slot comes from GenericInput, not from this controller's own polling.
            GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.AnyButton] = genericinput.AnyButtonPressedThisFrame;
            GamePadButtonTypeHeld[(int)XboxButtonIndices.AnyButton] = genericinput.AnyButtonHeldPressedThisFrame;



            // This entry lives in the pressed-this-frame array but copies A's held state, so it
            // reads true on every frame A stays down.
            GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_A_Held] = GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_A];
            //Here we can set different buttons to us for debugging on PC, assuming the index 0 is the player playing this way...
            if (playerindex == 0)
            {
                
                // Enter uses Enter_Pressed rather than a this-frame check, unlike most of the key
                // mappings here.
                if (PC_KeyState.Enter_Pressed)
                {
                    GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_A] = true;
                }
                if (PC_KeyState.Spacebar_PressedThisFrame)
                {
                    GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.GameplayStart] = true;
                }
                if (PC_KeyState.Y_PressedThisFrame)
                {
                    GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.GameplayStart] = true;
                }
                // The spacebar marks both GameplayStart and GameplayA as pressed. The Y key also
                // maps to GameplayStart.
                if (PC_KeyState.Spacebar_PressedThisFrame)
                {
                    GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.GameplayA] = true;
                }

                

                if (PC_KeyState.Backspace_PressedThisFrame)
                {
                    GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_B] = true;
                }
                if (PC_KeyState.Left_Held)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_LEFT + 4] = true;
                }
                if (PC_KeyState.Right_Held)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_RIGHT + 4] = true;
                }
                if (PC_KeyState.Up_Held)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_UP + 4] = true;
                }
                if (PC_KeyState.Down_Held)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_DOWN + 4] = true;
                }

                if (PC_KeyState.W_PressedThisFrame)
                {
                    GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.Xbox_Y] = true;
                }

                // Both D and S map to a GameplayA press. S also sets DebugSpeedUpTapped later in
                // UpdateInputMap.
                if (PC_KeyState.D_PressedThisFrame || PC_KeyState.S_PressedThisFrame)
                {
                    GamePadButtonTypePressedThisFrame[(int)XboxButtonIndices.GameplayA] = true;
                }

                if (PC_KeyState.Q_Held)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_LB] = true;
                }

                // Q and E both force the LB held slot; neither touches the pressed or released
                // slots.
                if (PC_KeyState.E_Held)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_LB] = true;
                }
            }

            // Only the dominant axis can set a direction, and ties go to the vertical axis. For
            // example, (0.5, -0.3) sets only right, while (0.1, 0.15) sets nothing because 0.15
            // does not pass the 0.2 dead zone.
            if (Math.Abs(LStickValue.X)> Math.Abs(LStickValue.Y))
            {
                if (LStickValue.X < -DeadZone)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_LEFT + 4] = true;
                }
                else
                if (LStickValue.X > DeadZone)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_RIGHT + 4] = true;
                }
            }
            else
            {
                if (LStickValue.Y < -DeadZone)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_DOWN + 4] = true;
                }
                else
                if (LStickValue.Y > DeadZone)
                {
                    GamePadButtonTypeHeld[(int)XboxButtonIndices.Xbox_DPad_UP + 4] = true;
                }
            }
        }


        //===================================================================================================
        //===================================================================================================

        public void UpdateInputMap(GenericInput genericinput, float DeltaTime, bool HasKeyboard)
        {
           
            //Get the inputs that are relevant to the given gamestate...
            //Section 1 - Catch all Inputs...


            UpdateRevisedInputState(genericinput);

            //==============================
            //Keyboard updates
            //==============================
            if (HasKeyboard) 
            {
                // This block runs after UpdateRevisedInputState, so the PC_KeyState reads made
                // there see the keyboard state from before this call to SetUpKeyboardState.
                if (playerindex == 0)
                {
                    PC_KeyState.SetUpKeyboardState();
                    if (PC_KeyState.P_PressedThisFrame)
                    {
                        DebugPauseTapped = true;
                    }
                    else
                    {
                        DebugPauseTapped = false;
                    }


                    if (PC_KeyState.S_PressedThisFrame)
                    {
                        DebugSpeedUpTapped = true;
                    }
                    else
                    {
                        DebugSpeedUpTapped = false;
                    }


                    // DebugSkipGameTapped and CastButtonPressed below both follow Enter_Pressed,
                    // so one key raises both.
                    if (PC_KeyState.Enter_Pressed)
                    {
                        DebugSkipGameTapped = true;
                    }
                    else
                    {
                        DebugSkipGameTapped = false;
                    }

                    if (PC_KeyState.R_PressedThisFrame)
                    {
                        DebugRotate = true;
                    }
                    else
                    {
                        DebugRotate = false;
                    }

                    DoUIScaleToggle = PC_KeyState.Three_PressedThisFrame;

                    if (PC_KeyState.B_PressedThisFrame)
                    {
                        DebugToggleTrackerHasBeenClaimed = true;
                    }
                    else
                    {
                        DebugToggleTrackerHasBeenClaimed = false;
                    }

                    if (PC_KeyState.Enter_Pressed)
                    {
                        CastButtonPressed = true;
                    }
                    else
                    {
                        // CastButtonPressed is rewritten only here. No gamepad path sets it, and
                        // it keeps its last value when this block is skipped.
                        CastButtonPressed = false;
                    }


            }
            }
            



            
            //==============================

            
            //Generic Controller Settings...
            CycleLeft_LB = genericinput.Controller_L1_PressedThisFrame;
            CycleRight_RB = genericinput.Controller_R1_PressedThisFrame;
            // ET_Walk comes from the keyboard alone. Jump accepts either the spacebar or the
            // controller's A button.
            ET_Walk = PC_KeyState.Z_Held;
            ETJumpHeld = PC_KeyState.Spacebar_Held || genericinput.Controller_Xbox_A_ButtonHeld;
            ET_JumpPressed = PC_KeyState.Spacebar_PressedThisFrame || genericinput.Controller_Xbox_A_PressedThisFrame;
            AquaThrust = genericinput.R2_AnalogueValue + genericinput.L2_AnalogueValue;

            // The menu flags combine held arrows and the held D-pad, so they stay true for as long
            // as the input is down.
            MenuDownHeld = PC_KeyState.Down_Held || genericinput.Controller_DPadDownHeld;
            MenuUpHeld = PC_KeyState.Up_Held || genericinput.Controller_DPadUpHeld;
            MenuLeftHeld = PC_KeyState.Left_Held || genericinput.Controller_DPadLeftHeld;
            MenuRightHeld = PC_KeyState.Right_Held || genericinput.Controller_DPadRightHeld;

            AnalogueLineForce = 0f;
            // The spacebar wins over the trigger: holding it gives full force whatever R2 reads.
            if (PC_KeyState.Spacebar_Held)
            {
                AnalogueLineForce = 1f;
            }
            else
            {
                AnalogueLineForce = genericinput.R2_AnalogueValue;
            }



            
            // Enter_Pressed is used here too, so confirm behaves like the Enter mappings above.
            ConfirmPressed = PC_KeyState.Enter_Pressed || genericinput.Controller_Xbox_A_PressedThisFrame;


            BackTapped = false;
            BackTapped |= genericinput.mobilbuttonstate.MobileBackButtonIsTapped;

            if (BackTapped) { Console.WriteLine("InputMap: back button tapped"); }



            W_UpSTick_OrUpWrrow_OrUpDPad = (genericinput.Controller_DPadUpHeld || PC_KeyState.Up_Held || PC_KeyState.W_Held || genericinput.LStick_Filtered.Y > 0f);
            A_LeftSTick_OrLefWrrow_OrLDPad = (genericinput.Controller_DPadLeftHeld || PC_KeyState.Left_Held || PC_KeyState.A_Held || genericinput.LStick_Filtered.X < 0f);
            D_RightSTick_OrRWrrow_OrRDPad = (genericinput.Controller_DPadRightHeld || PC_KeyState.Right_Held || PC_KeyState.D_Held || genericinput.LStick_Filtered.X > 0f);
            S_DownSTick_OrDWrrow_OrDownDPad = (genericinput.Controller_DPadDownHeld || PC_KeyState.Down_Held || PC_KeyState.S_Held || genericinput.LStick_Filtered.Y < 0f);

            AnyButtonPressed = genericinput.AnyButtonPressedThisFrame;

            // Cancel accepts the controller's B button or Escape pressed this frame.
            CancelPressed = genericinput.Controller_Xbox_B_PressedThisFrame || PC_KeyState.Escape_PressedThisFrame;

            LStick_Unfiltered = genericinput.LStick_Raw;

            XLStick_Tindrag = genericinput.LStick_Filtered.X;



            // Keyboard only: a catch comes from Right or A, and a pass from Left or B.
            TindragCatch = PC_KeyState.Right_Pressed || PC_KeyState.A_PressedThisFrame;
            TindragPass = PC_KeyState.Left_Pressed || PC_KeyState.B_PressedThisFrame;

            LateralDragValue = genericinput.LStick_Filtered.X;
            LTriggerFiltered = genericinput.LTriggerAnalogueFilterred;
            AnalogueLStickDragActive = false;
            // A drag is active only while the filtered stick has a non-zero Y. Any other frame
            // resets the accelerator to zero.
            if (genericinput.LStick_Filtered.Y != 0f)
            {
                AnalogueLStickDragActive = true;
                //When the player pushes up on the stick, start to collect value very quickly up to a max of 1

                if (genericinput.LStick_Filtered.Y > 0f) //The player is currently dragginup...Max is 1f.
                {
                    // On reversing direction, the opposite-signed accelerator is first halved so
                    // the turn is quicker. For example, -0.6 becomes -0.3, and then +0.032 at
                    // DeltaTime 0.016 gives -0.268.
                    if (DragAccelerator < 0f)
                    {
                        DragAccelerator *= .5f;
                    }
                    // At DeltaTime 0.016 the accelerator rises by 0.032 per frame, so it reaches
                    // the clamp of 1 after about 31 frames, roughly half a second.
                    DragAccelerator += DeltaTime * 2f;
                }
                else
                {
                    if (DragAccelerator > 0f)
                    {
                        DragAccelerator *= .5f;
                    }
                    DragAccelerator -= DeltaTime * 2f;
                }
                DragAccelerator = Microsoft.Xna.Framework.MathHelper.Clamp(DragAccelerator,-1f,1f);
                // The stick's sign gives the direction and the accelerator only the magnitude. For
                // example, Y = 1, DeltaTime = 0.016 and accelerator 0.5 give 1 × 0.016 × 20 × 0.5
                // = 0.16.
                VerticalDragThisFrame = genericinput.LStick_Filtered.Y * DeltaTime * 20f * Math.Abs(DragAccelerator);
                

            }
            else
            {
                DragAccelerator = 0f;
            }
        }

        /// <summary>
        /// Sets the touch drag flag every call, but writes only the Y component of the drag vector
        /// and only while the stick drag is active, leaving X as it was.
        /// </summary>
        public void CopyDrag(Player player)
        {
            //Copies this dragvalues to the player's touch input...
            player.player.touchinput.DragActive = AnalogueLStickDragActive;


            if (AnalogueLStickDragActive)
            {
                player.player.touchinput.DragVectorThisFrame.Y = VerticalDragThisFrame;
            }
                
            }




        /// <summary>
        /// Resets menu, confirm, cancel, cast, back and direction state and empties the player's
        /// touch input. The debug flags, stick values, triggers and drag values are left untouched.
        /// </summary>
        public void ClearAllInput(Player player)
        {
            BackTapped = false;
            AnalogueLineForce = 0f;
            CastButtonPressed = false;
            
            MenuDownHeld = false;
            MenuUpHeld = false;
            ConfirmPressed = false;
            player.player.touchinput.EmptyTouchInput(true);
            // The touch location is moved to far negative coordinates after emptying the touch
            // input.
            player.player.touchinput.TouchLocation = new Microsoft.Xna.Framework.Vector2(-1000f, -1000f);
            CancelPressed = false;
            
            W_UpSTick_OrUpWrrow_OrUpDPad = false;
            A_LeftSTick_OrLefWrrow_OrLDPad = false;
            D_RightSTick_OrRWrrow_OrRDPad = false;
            S_DownSTick_OrDWrrow_OrDownDPad = false;

            MenuDownHeld = false;
            MenuUpHeld = false;
            MenuLeftHeld = false;
            MenuRightHeld = false;

            // New arrays replace the old ones rather than being cleared in place, so any reference
            // kept to the previous arrays keeps its old contents.
            GamePadButtonTypePressedThisFrame = new bool[(int)XboxButtonIndices.Total];
            GamePadButtonTypeHeld = new bool[(int)XboxButtonIndices.Total];
            GamePadButtonTypeReleasedFrame = new bool[(int)XboxButtonIndices.Total];
        }


        #endregion


    }
}
