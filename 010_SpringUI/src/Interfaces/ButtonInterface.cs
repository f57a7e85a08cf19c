using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;

namespace Spring.UI.Interfaces
{
    /// <summary>
    /// Touchable element ingame used for selecting menu options (When create a new instance, make sure to add it into ButtonReferenceManager)
    /// </summary>
    internal interface ButtonInterface
    {
        // Methods.
        float GetHeight(); //GetSize().Y

        /// <summary>
        /// Both sizes are the touch bounds used by CheckTouch.
        /// </summary>
        float GetWidth(); //GetSize().X

        /// <summary>
        /// Implementations return false from CheckTouch while disabled.
        /// </summary>
        bool Enabled();

        void SetEnable(bool enable);

        void SetIsMouseOver(bool isOver);

        // Checks collision
        bool CheckTouch(Player player, Vector2 offset, bool useReleaseTap = false);

        /// <summary>
        /// Implementations should move any attached highlight along with the button.
        /// </summary>
        void SetLocation(Vector2 location);

        Vector2 GetLocation();

        // Updates the button
        void Update(float deltatime);

        // Draws the button
        void DrawButton(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch);

        /// <summary>
        /// Must be called after any layout change caused by rotation, before the next CheckTouch,
        /// so touch bounds match what is drawn.
        /// </summary>
        void SetPositionsOnRotate(float extraScale = 1f);
    }
}
