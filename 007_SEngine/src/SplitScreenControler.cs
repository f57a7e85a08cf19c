using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// The viewports the game draws once each; one full-screen viewport unless a platform adds
    /// more.
    /// </summary>
    public static class SplitScreenControler
    {
        public static Viewport[] viewports = new Viewport[] { new Viewport(0, 0, 1024, 768) };

        public static void SetSingleViewport(Viewport viewport)
        {
            viewports = new Viewport[] { viewport };
        }
    }
}
