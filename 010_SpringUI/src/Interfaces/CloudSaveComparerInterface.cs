/*
 * Contract for a view that compares save data. It is initialized with the viewable area, given a
 * data string to show, drawn at a panel location, and laid out again on rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

namespace Spring.UI.Interfaces
{
    public interface CloudSaveComparerInterface
    {
        // Initializes the cloudsavecompare
        void Initialize(Vector2 viewableDisplayArea);

        void SetDataToDisplay(string data);

        // Draws the CloudSaveComparer
        void DrawCloudSaveComparer(Vector2 panelLocation, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch);

        void SetPositionsOnRotate();
    }
}
