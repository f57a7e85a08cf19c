using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Player;
using SEngine;
using Spring.UI.Containers;
using Spring.UI.Colour;

namespace Spring.UI.DisplayContainers
{
    /// <summary>
    /// Provides a control surface between the inner workings of DisplayContainer, and ViewClanInfoPopup.
    /// Instead of handling the intrinsics of constructing the view clan page, parent classes can simply...
    /// ...Create a new instance of ViewClanInfoDisplayContainer, through "Init(params)"
    ///    Update & Retrieve status via "Update(params)"
    ///    Draw the display via "Draw(params)"
    ///    Get Dimensions via "GetDisplayBuffer"
    /// </summary>
    internal class ViewClanInfoDisplayContainer
    {
        // Members.
        private DisplayContainer container;

        /// <summary>
        /// Creates the display container and populates with table data from ViewClanInfoPopup.
        /// </summary>
        /// <param name="tableWidth">The width of the table</param>
        /// <param name="partylist">Partylist containing all members</param>
        /// <param name="memberCount">No. of members</param>
        /// <param name="colourData">Colour data</param>
        /// <param name="pixelRect">A pixel texture for drawing primitives</param>
        /// <param name="TopLeftDragZone">Top left point for area users can drag on screen to move table</param>
        /// <param name="DragZone">Dimensions of the draggable zone</param>
        public void Init(float tableWidth, BrasaVel.Friends.PartyList partylist, int memberCount, TableColourData colourData, Rectangle pixelRect, Vector2 TopLeftDragZone, Vector2 DragZone)
        {
            // Replaces any earlier container outright, so calling Init again rebuilds the table
            // from the current party list rather than merging rows.
            container = TableConstructor.MakeViewClanSummary(tableWidth, partylist, memberCount, colourData, pixelRect, TopLeftDragZone, DragZone);
        }

        /// <summary>
        /// Updates the displaycontainerbase, and sets cell data for the tapped button
        /// </summary>
        /// <param name="player">Current player</param>
        /// <param name="offset">Amount container has been dragged</param>
        /// <param name="deltaTime">deltaTime</param>
        public void Update( Player player, Vector2 offset, float deltaTime)
        {
            // The pressed row and column are read and discarded, so this table reacts to drags and
            // taps internally but reports no selection to its caller.
            int RPressed, CPressed;
            // Init must run first; container is only assigned there and this call does not check
            // for null.
            container.UpdateDisplayContainer(player, deltaTime, offset, out RPressed, out CPressed);
        }

        /// <summary>
        /// Draws the display container
        /// </summary>
        /// <param name="offset">Amount container has been dragged</param>
        /// <param name="BottomOfTableForButtons">FFU</param>
        /// <param name="spritesheet">Spritesheet</param>
        /// <param name="springfont">Springfont</param>
        /// <param name="spritebatch">Spritebatch</param>
        public void Draw(Vector2 offset, float BottomOfTableForButtons, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            // Draw and Update share the same drag offset so touch bounds line up with what is
            // rendered.
            container.DrawDisplayContainer(offset, BottomOfTableForButtons, spritesheet, springfont, spritebatch);
        }

        /// <summary>
        /// Returns the dimensions of the table
        /// </summary>
        /// <returns></returns>
        public Vector2 GetDisplayBuffer()
        {
            // Throws if Init has not run, unlike SetPositionsOnRotate which tolerates a missing
            // container.
            return container.GetBuffer();
        }

        /// <summary>
        /// Safe to call before Init, since a rotation can arrive before the table is built.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            if ( container != null)
                container.SetPositionsOnRotate();
        }

    }
}
