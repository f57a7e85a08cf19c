/*
 * Builds the pause screen: a heading and a button holder, with one slide lerper per button. Entry
 * slides everything in from the right, and UnPause swaps in lerpers that slide it off to the left.
 * Update reports when the exit slide has finished.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.PauseScreen
{
    class PauseScreenContent
    {
        PauseHeadingText pausescreenheader;
        pauseButtonHolder pausescreenbuttonholder;
        LerpHandler_Float[] lerpers;

        public PauseScreenContent()
        {
            pausescreenheader = new PauseHeadingText();
            int Buttons = 1;
            // The holder reports its button count through the ref argument, and that count sets
            // how many lerpers there are. Index 0 must exist because the heading and exit check
            // use it.
            pausescreenbuttonholder = new pauseButtonHolder(ref Buttons);

            lerpers = new LerpHandler_Float[Buttons];

            for (int i = 0; i < lerpers.Length; i++)
            {
                lerpers[i] = new LerpHandler_Float();
                lerpers[i].SetLerp(true, 1f, 0f, 3f, false);
                // Each button starts 0.1 seconds after the previous one, so they cascade in.
                lerpers[i].SetDelay(i * 0.1f);
            }

            SetPositionsOnRotate();
        }

        public void UnPause()
        {
            for (int i = 0; i < lerpers.Length; i++)
            {
                lerpers[i] = new LerpHandler_Float();
                // Fresh lerpers go from 0 to -1 with the same 0.1 second stagger, so the buttons
                // leave in order.
                lerpers[i].SetLerp(false, 0f, -1f, 3f, true);
                lerpers[i].SetDelay(i * 0.1f);
            }
        }

        public bool UpdatePauseScreenContent(float DeltaTime, Player[] players, out bool ResumeNow)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            pausescreenheader.UpdatePauseHeadingText(DeltaTime);
            pausescreenbuttonholder.UpdatepauseButtonHolder(players,DeltaTime, lerpers,out ResumeNow);

            for (int i = 0; i < lerpers.Length; i++)
            {
                lerpers[i].UpdateLerpHandler(DeltaTime);
            }

            // Only while exiting does the method return true, and only once every lerper is at or
            // below -0.9. One button still on screen keeps it false.
            if (lerpers[0].TargetValue == -1f)
            {
                for (int i = 0; i < lerpers.Length; i++)
                {
                    if (lerpers[i].Value > -0.9f)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        public void DrawPauseScreenContent()
        {
            // The heading follows the first button's lerper, shifted by 1024 units per unit of
            // lerp value.
            pausescreenheader.DrawPauseHeadingText(new Vector2(lerpers[0].Value * 1024f,0f));
            pausescreenbuttonholder.DrawpauseButtonHolder(lerpers);
        }

        public void SetPositionsOnRotate()
        {
            pausescreenheader.SetPositionsOnRotate();
            pausescreenbuttonholder.SetPositionsOnRotate();
        }

    }
}
