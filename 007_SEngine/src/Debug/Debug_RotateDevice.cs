using Microsoft.Xna.Framework;

namespace SEngine.Debug
{
    /// <summary>
    /// Debug aid: turns the window as a device would rotate, by swapping the back buffer's sides.
    /// </summary>
    public static class Debug_RotateDevice
    {
        /// <summary>
        /// ForceLandscape or ForcePortrait pick the result; with neither the orientation flips.
        /// SizeDivisor shrinks the window (2 gives half size); below 1 counts as 1.
        /// </summary>
        public static void DoDebugRotate(GraphicsDeviceManager graphics, bool ForceLandscape, bool ForcePortrait, int SizeDivisor)
        {
            if (SizeDivisor < 1)
            {
                SizeDivisor = 1;
            }
            int longSide = System.Math.Max(graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight) / SizeDivisor;
            int shortSide = System.Math.Min(graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight) / SizeDivisor;
            bool toLandscape = !Orientation.IsLandscape;
            if (ForceLandscape)
            {
                toLandscape = true;
            }
            else if (ForcePortrait)
            {
                toLandscape = false;
            }
            graphics.PreferredBackBufferWidth = toLandscape ? longSide : shortSide;
            graphics.PreferredBackBufferHeight = toLandscape ? shortSide : longSide;
            graphics.ApplyChanges();
            Initialization.GetScreenResolution(graphics.GraphicsDevice);
            RenderMath.SetUpScreenRatio();
        }
    }
}
