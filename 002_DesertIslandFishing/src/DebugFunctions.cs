/*
 * Holds static debug flags that other code reads, and updates them from input once per frame. The
 * release path applies a device rotation only on its first call. The debug path flips pause and
 * speed-up on taps, copies the left trigger into an analogue speed-up value, and cycles the UI
 * scale through three presets.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing
{
    class DebugFunctions
    {
        internal static bool SpeedUpActive;
        internal static float AnalogueSpeedUp;
        internal static bool pauseActive;

        internal static bool DebugAutoFastScrollForLookingAtArt;

        internal static bool GeneratingMessage;
        /// <summary>
        /// Starts false and is set on the first release update, so the rotation block runs once per
        /// process.
        /// </summary>
        static bool HasUpdatedOnce;

        internal static void UpdateDebugFunctionsRelease(GraphicsDeviceManager graphics)
        {
            //on release do rotation every start, work around start rotation
            if (HasUpdatedOnce == false)
            {
                // Set before rotating so that every later frame skips the block.
                HasUpdatedOnce = true;
                SEngine.Debug.Debug_RotateDevice.DoDebugRotate(graphics, false, false, 1);
                SEngine.Debug.Debug_RotateDevice.DoDebugRotate(graphics, false, false, 1);
                SEngine.Debug.Debug_RotateDevice.DoDebugRotate(graphics, false, false, 1);
            }
        }

        internal static void UpdateDebugFunctions(InputMap inputmap, Player player, GraphicsDeviceManager graphics)
        {
            if (inputmap.DebugPauseTapped == true)
            {
                pauseActive = !pauseActive;
            }

            // Overwritten every frame, so it follows the trigger rather than latching.
            AnalogueSpeedUp = inputmap.LTriggerFiltered;
            
            if (inputmap.DoUIScaleToggle == true)
            {
                // Cycle example: 0.5 goes to 0.7, 0.7 goes to 1, and 1 goes to 0.5. Any value from
                // 0.6 up to but not including 1 jumps to 1.
                if (FlagSettings.ScaleFactorForSteam < 0.6f)
                {
                    FlagSettings.ScaleFactorForSteam = 0.7f;
                    FlagSettings.extraScaleForTindCard = 1.2f;
                    FlagSettings.extraScaleForUseButtons = 1.2f;

                }
                else if (FlagSettings.ScaleFactorForSteam < 1)
                {
                    FlagSettings.ScaleFactorForSteam = 1;
                    FlagSettings.extraScaleForTindCard = 1f;
                    FlagSettings.extraScaleForUseButtons = 1f;
                }
                else
                {
                    FlagSettings.ScaleFactorForSteam = 0.5f;
                    FlagSettings.extraScaleForTindCard = 1.2f;
                    FlagSettings.extraScaleForUseButtons = 1.2f;
                }
                // Marks the rotation as flipped this frame after any scale change.
                Orientation.SetRotationFlippedThisFrame(true);
            }

            if (inputmap.DebugSpeedUpTapped == true)
            {
                SpeedUpActive = !SpeedUpActive;
            }
        }
    }
}
