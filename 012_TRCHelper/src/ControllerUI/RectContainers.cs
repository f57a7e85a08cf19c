/*
 * Wraps an array of XNA rectangles in a reference type.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace TRC_Helper.ControllerUI
{
    class RectContainers
    {
        public Rectangle[] rectangles;
    }
}
