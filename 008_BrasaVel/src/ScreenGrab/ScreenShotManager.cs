/*
 * takeScreenShotNow only sets the state to TakingShot. The capture happens on the next call of
 * UpdatescreenshotstatusAfterBaseDraw, which copies the back buffer into ScreenShotData, records
 * its size and moves the state to ShotTaken. Calls in any other state do nothing. Nothing in this
 * class moves the state back to None.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BrasaVel.ScreenGrab
{
    /// <summary>
    /// Takes a screenshot of the next drawn frame: the back buffer is read after the game's draw.
    /// </summary>
    public class ScreenShotManager
    {
        public ScreenShotState screenshotstate = ScreenShotState.None;

        public Color[] ScreenShotData;
        public int ScreenShotWidth;
        public int ScreenShotHeight;

        public void takeScreenShotNow()
        {
            screenshotstate = ScreenShotState.TakingShot;
        }

        public void UpdatescreenshotstatusAfterBaseDraw(GraphicsDevice graphics)
        {
            if (screenshotstate != ScreenShotState.TakingShot)
            {
                return;
            }
            ScreenShotWidth = graphics.PresentationParameters.BackBufferWidth;
            ScreenShotHeight = graphics.PresentationParameters.BackBufferHeight;
            // One Color per back-buffer pixel, so the array holds width times height entries; a
            // 1280 by 720 buffer gives 921,600.
            ScreenShotData = new Color[ScreenShotWidth * ScreenShotHeight];
            graphics.GetBackBufferData(ScreenShotData);
            screenshotstate = ScreenShotState.ShotTaken;
        }
    }
}
