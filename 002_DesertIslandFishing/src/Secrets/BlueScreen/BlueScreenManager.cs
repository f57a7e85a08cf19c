/*
 * Runs a full-screen blue display. The constructor sets every clear colour to the blue-screen blue
 * and builds the text. Each update advances the text. Once a half-second pause has run out, the
 * update returns true when the player releases a tap, presses any button or taps back, so the
 * caller can leave the screen.
 */
using DesertIslandFishing.Audio;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;


namespace DesertIslandFishing.Secrets.BlueScreen
{
    class BlueScreenManager
    {
        float Pause;
        TextForScreen textforbluescreen;
        public BlueScreenManager()
        {
            Game1.ClsCLR.SetAllColours(ColourData.BlueScreenBlue);
            textforbluescreen = new TextForScreen();
            Pause = 0.5f;
        }
        public bool UpdateBlueScreenManager(Player player, float DeltaTime)
        {
            bool ReturnBool = false;

            textforbluescreen.UpdateTextForScreen();


            // Input is ignored until Pause has counted down from 0.5 s, so nothing in the first
            // half second can dismiss the screen.
            if (Pause > 0)
            {
                Pause -= DeltaTime;
            }
            else
            {
                if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.AnyButtonPressed || player.inputmap.BackTapped == true)
                {
                    ReturnBool = true;
                }
            }
            return ReturnBool;
        }
        public void DrawBlueScreenManager()
        {
            textforbluescreen.DrawTextForScreen();
        }

        public void SetPositionsOnRotate()
        {
            textforbluescreen.SetPositionsOnRotate();

        }
    }
}
