/*
 * Derives one-frame click flags from each mouse state passed in by comparing it with the previous
 * one.
 */
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
    /// <summary>
    /// Mouse buttons clicked (gone down) this frame; refreshed by Player.UpdatePlayer.
    /// </summary>
    public static class MouseStatus
    {
        public static bool LMouseClicked;
        public static bool RMouseClicked;

        private static MouseState last;

        public static void UpdateMouseStatus(MouseState mouse)
        {
            LMouseClicked = mouse.LeftButton == ButtonState.Pressed && last.LeftButton == ButtonState.Released;
            RMouseClicked = mouse.RightButton == ButtonState.Pressed && last.RightButton == ButtonState.Released;
            // Saved after both tests. The default state reads Released, so a button already down
            // at the first call counts as a click.
            last = mouse;
        }
    }
}
