using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Spring.UI.Colour;

namespace Spring.UI.Generic
{
    /// <summary>
    /// Interface for all "Frame" components. Examples of this are simpleframe, frame, textbox, textboxv2, and ninesliceframe
    /// Frames simply a common style of UI rendering that puts a border around the primitive
    /// </summary>
    internal interface FrameInterface
    {
        /// <summary>
        /// Outer size, including the border.
        /// </summary>
        float GetHeight();

        float GetWidth();

        /// <summary>
        /// Border thickness, useful for inset content.
        /// </summary>
        float GetFrameBorderLeftRightWidth();

        float GetFrameBorderTopBottomWidth();

        Vector2 GetLocation();

        // Recommoned to use colour constants first, then override or extend for more colours
        void SetColour(UIColour colour);

        void SetColour(Vector3 colour);

        /// <summary>
        /// Advances colour animation; call once per frame.
        /// </summary>
        void UpdateFrame(float deltaTime);

        void SetLocation(Vector2 location);

        void DrawFrame(Vector2 offset, SpriteBatch spritebatch);

        /// <summary>
        /// Recomputes size and position for the current orientation.
        /// </summary>
        void SetPositionsOnRotate();
    }
}
