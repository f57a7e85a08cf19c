using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine.Player;
using SEngine;
using Spring.UI.Cell;

using Spring.UI.Containers;
using Spring.Comms;
using Spring.UI.Colour;

namespace Spring.UI.DisplayContainers
{
    /// <summary>
    /// Provides a control surface between the inner workings of DisplayContainer, and ViewFriendsListPopup.
    /// Instead of handling the intrinsics of constructing the view friends list, parent classes can simply...
    /// ...Create a new instance of FriendsListDisplayContainer, through "SetupTable(params)"
    ///    Update & Retrieve status via "Update(params)"
    ///    Draw the display via "Draw(params)"
    ///    Get Dimensions via "GetDisplayBuffer"
    /// </summary>
    internal class FriendsListDisplayContainer
    {
        // Members.
        private DisplayContainer displayContainer;

        /// <summary>
        /// Both includeCheckbox and widthPercentage are passed through to the table builder, which
        /// decides the column layout.
        /// </summary>
        public void SetupTable( string headerName, BrasaVel.UserData user, PartyType type, TableColourData colourData,
            Rectangle drawRect, TextJustification justification, bool includeCheckbox, float width, int widthPercentage, Vector2 topLeftDragZone, Vector2 dragZone)
        {
            displayContainer = TableConstructor.MakeFriendsList(width, widthPercentage, headerName, user, type, colourData, drawRect, includeCheckbox, justification,
                topLeftDragZone, dragZone);
        }

        /// <summary>
        /// Row 0 is the header, so only rows above zero in column 1 are treated as friend
        /// checkboxes.
        /// </summary>
        public void Update(Player player, Vector2 offset, float DeltaTime, out int rowPressed, out int columnPressed, out int buttonPressed, out string rowUID, out string rowText, out bool hasBoxesChecked)
        {
            // buttonPressed is never assigned beyond this default and always returns -1.
            rowPressed = columnPressed = buttonPressed = -1;
            rowUID = rowText = null;
            hasBoxesChecked = false;

            // Get row and column pressed from updatedisplaycontainer
            displayContainer.UpdateDisplayContainer(player, DeltaTime, offset, out rowPressed, out columnPressed);

            // Is colum a checkbox
            if (rowPressed > 0 && columnPressed == 1)
            {
                // Set toggle state for checkbox
                if (displayContainer.GetCheckBoxStateForThisColumn(rowPressed, columnPressed))
                {
                    // Tapping a ticked box unticks it, so several friends can be selected
                    // independently, unlike the display name selector.
                    displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, false);
                }
                else
                {
                    displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, true);
                }
       
                // Noted to get UID of the selected friend
                rowUID = displayContainer.GetRowUID(rowPressed);
                // Provide string displaying name of selected friend
                rowText = displayContainer.GetCurrentDisplayString(rowPressed, 0);
            }

            // Are any rows selected
            hasBoxesChecked = displayContainer.AreAnyBoxesCheckedInThisColumn(1);
        }

        public void Draw(Vector2 Offset, float BottomOfTableForButtons, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
        {
            displayContainer.DrawDisplayContainer(Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
        }

        /// <summary>
        /// Returns the UIDs of ticked rows in the given column, which is 1 for the checkbox column
        /// used in Update.
        /// </summary>
        public List<string> GetUIDForAllCheckedEntries(int Column)
        {
            return displayContainer.GetUIDForAllCheckedEntries(Column);
        }

        public Vector2 GetDisplayBuffer()
        {
            // Returns zero size before SetupTable, so layout code can query it early without a
            // null check.
            if ( displayContainer != null)
                return displayContainer.GetBuffer();

            return Vector2.Zero;
        }

        /// <summary>
        /// Unlike GetDisplayBuffer, these accessors require SetupTable to have run first.
        /// </summary>
        public int GetRowCount()
        {
            return displayContainer.GetRowCount();
        }

        public bool GetCheckBoxState(int Row, int Column)
        {
            return displayContainer.GetCheckBoxStateForThisColumn(Row, Column);
        }

        public string GetRowUID(int Row)
        {
            return displayContainer.GetRowUID(Row);
        }

        public void SetPositionsOnRotate()
        {
            if ( displayContainer != null)
                displayContainer.SetPositionsOnRotate();
        }
    }
}
