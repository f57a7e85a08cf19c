using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Player;
using SEngine;

using Spring.UI.Containers;
using Spring.UI.Cell;
using Spring.Comms;
using Spring.UI.Colour;

namespace Spring.UI.DisplayContainers
{
    /// <summary>
    /// Provides a control surface between the inner workings of DisplayContainer, and ViewClanInvitesPopup.
    /// Instead of handling the intrinsics of constructing the view clan invites list, parent classes can simply...
    /// ...Create a new instance of ViewClanInvitesDisplayContainer, through "Init(params)"
    ///    Update & Retrieve status via "Update(params)"
    ///    Draw the display via "Draw(params)"
    /// </summary>
    internal class ViewClanInvitesDisplayContainer
    {
        // Members.
        private DisplayContainer container;

        /// <summary>
        /// Creates the display container and populates with table data from ViewClanInvitesPopup.
        /// This class then constructs each row from SEngine.UserData for all users on x for type y.
        /// </summary>
        /// <param name="tableWidth">The width of the table</param>
        /// <param name="user">SEngine.UserData</param>
        /// <param name="type">FriendShip type</param>
        /// <param name="colourData">Colour data</param>
        /// <param name="rect">A pixel texture for drawing primitives</param>
        /// <param name="topLeftDragZone">Top left point for area users can drag on screen to move table</param>
        /// <param name="dragZone">Dimensions of the draggable zone</param>
        public void Init(float tableWidth, BrasaVel.UserData user, PartyType type, TableColourData colourData, Rectangle rect, Vector2 topLeftDragZone, Vector2 dragZone)
        {
            // Each call builds a fresh container, dropping any scroll or selection state held by
            // the previous one.
            container = TableConstructor.MakeViewClanInvites(tableWidth, user, type, colourData, rect, topLeftDragZone, dragZone);
        }

        /// <summary>
        /// Updates the displaycontainerbase, and sets cell data for the tapped button
        /// </summary>
        /// <param name="player">Current player</param>
        /// <param name="offset">Amount container has been dragged</param>
        /// <param name="deltaTime">deltaTime</param>
        /// <param name="rowPressed">Row note by reference</param>
        /// <param name="colPressed">Column note by reference</param>
        /// <param name="rowUID">Row note by reference</param>
        /// <param name="rowText">Row note by reference</param>
        public void Update( Player player, Vector2 offset, float deltaTime, out int rowPressed, out int colPressed, out string rowUID, out string rowText)
        {
            // Defaults of -1 mean nothing was pressed, so callers can test for a press without
            // checking the UID.
            rowPressed = colPressed = -1;

            // UID and text start empty rather than null, so callers comparing strings never meet a
            // null here.
            rowUID = rowText = string.Empty;

            // Get row and column pressed from updatedisplaycontainer
            container.UpdateDisplayContainer(player, deltaTime, offset, out rowPressed, out colPressed);

            // Is this row and column not a button...
            if ( rowPressed > 0 && colPressed == 1)
            {
                // Noted to get UID of clanID in popup handler when changing user
                rowUID = container.GetRowUID(rowPressed);
                // Provide string displaying name of selected clan
                rowText = container.GetCurrentDisplayString(rowPressed, 0);
            }
        }

        /// <summary>
        /// Draws the display container
        /// </summary>
        /// <param name="offset">Amount container has been dragged</param>
        /// <param name="BottomOftableForButtons">FFU</param>
        /// <param name="spritesheet">Spritesheet</param>
        /// <param name="springfont">Springfont</param>
        /// <param name="spritebatch">Spritebatch</param>
        public void Draw(Vector2 offset, float BottomOftableForButtons, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            container.DrawDisplayContainer(offset, BottomOftableForButtons, spritesheet, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            if (container != null)
                container.SetPositionsOnRotate();
        }
    }
}
