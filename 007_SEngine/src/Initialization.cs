using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    public static class Initialization
    {
        public static GraphicsDeviceManager graphics;
        public static GameWindow window;

        /// <summary>
        /// Reads the screen size and works out the ratios. The device may still be null when a
        /// game calls this early; the reference values stay until it exists.
        /// </summary>
        public static void InitializeSEngine(GraphicsDevice _GraphicsDevice)
        {
            GetScreenResolution(_GraphicsDevice);
            Sengine.WorldOriginandScale = new Vector3(0f, 0f, 1f);
            Sengine.TargetWorldOriginandScale = Sengine.WorldOriginandScale;
        }
        /// <summary>
        /// Lets the device turn to either landscape or portrait (on a desktop, the window may be
        /// resized to either shape); the new size is picked up on the next GetScreenResolution.
        /// </summary>
        public static void InitializeSengineRendering(GraphicsDeviceManager _graphics, GameWindow _window)
        {
            graphics = _graphics;
            window = _window;
            if (graphics != null)
            {
                graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight | DisplayOrientation.Portrait;
            }
            if (window != null)
            {
                window.AllowUserResizing = true;
            }
        }
        /// <summary>
        /// Takes the resolution and orientation from the device's viewport, and makes it the only
        /// split-screen viewport.
        /// </summary>
        public static void GetScreenResolution(GraphicsDevice _GraphicsDevice)
        {
            if (_GraphicsDevice == null)
            {
                Sengine.CalculateScreenRatios();
                return;
            }
            Viewport viewport = _GraphicsDevice.Viewport;
            if (viewport.Width <= 0 || viewport.Height <= 0)
            {
                return;
            }
            Game1.ScreenResolution = new Vector2(viewport.Width, viewport.Height);
            SplitScreenControler.SetSingleViewport(viewport);
            Orientation.SetLandscape(viewport.Width >= viewport.Height);
            Sengine.CalculateScreenRatios();
        }
    }
}
