using Microsoft.Xna.Framework;

namespace SEngine.Debug
{
    /// <summary>
    /// Debug aid: turns the window as a device would rotate, by swapping the back buffer's sides.
    /// </summary>
    public static class Debug_RotateDevice
    {
        /// <summary>
        /// SwapSides turns the window; ForcePortrait makes it portrait whichever way it was. With
        /// neither, the size is applied again as it is and announced as a rotation, so every
        /// screen lays itself out afresh. SizeDivisor shrinks the window (2 gives half size);
        /// below 1 counts as 1.
        /// </summary>
        public static void DoDebugRotate(GraphicsDeviceManager graphics, bool SwapSides, bool ForcePortrait, int SizeDivisor)
        {
            if (SizeDivisor < 1)
            {
                SizeDivisor = 1;
            }
            int width = graphics.PreferredBackBufferWidth / SizeDivisor;
            int height = graphics.PreferredBackBufferHeight / SizeDivisor;
            if (SwapSides || (ForcePortrait && width > height))
            {
                int old = width;
                width = height;
                height = old;
            }
            graphics.PreferredBackBufferWidth = width;
            graphics.PreferredBackBufferHeight = height;
            graphics.ApplyChanges();
            Initialization.GetScreenResolution(graphics.GraphicsDevice);
            RenderMath.SetUpScreenRatio();
            Orientation.SetRotationToFlipNextFrame();
        }
    }
}
