using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Player;
using SEngine;

using Spring.UI.Containers;
using Spring.UI.Cell;
using Spring.UI.Colour;

namespace Spring.UI.DisplayContainers
{
    /// <summary>
    /// Provides a control surface between the inner workings of DisplayContainer and the display name selector.
    /// </summary>
    internal class DisplayNameDisplayContainer
    {
        // Members.
        private DisplayContainer displayContainer;

        /// <summary>
        /// Rebuilding replaces the whole table, clearing which generated name was ticked.
        /// </summary>
        public void PopulateData( string header, BrasaVel.UserData user, TableColourData tablecolourdata, Rectangle WhitePixelRect, TextJustification justification, 
            float tableWidth, Vector2 TopLeftOfDragZone, Vector2 DragZone, int widthPercentage, int namesToGenerateCount)
        {
            displayContainer = TableConstructor.MakeDisplayNameSelector(tableWidth, widthPercentage, header, user, tablecolourdata,
                WhitePixelRect, justification, TopLeftOfDragZone, DragZone, namesToGenerateCount);
        }

        /// <summary>
        /// Updates the display container
        /// </summary>
        /// <param name="player">Player to pass along</param>
        /// <param name="Offset">Offset on the page</param>
        /// <param name="DeltaTime">Deltatime</param>
        public void Update( Player player, Vector2 Offset, float DeltaTime, out int rowPressed, out int columnPressed, out int DisplayBlockButtonPressed, out string RowUID, out string RowText)
        {
            // All outputs start at -1 or null; DisplayBlockButtonPressed is never set past this
            // point, so it always returns -1.
            rowPressed = columnPressed = DisplayBlockButtonPressed = -1;
            RowUID = RowText = null;

            // Overwrites the row and column defaults with whatever the container reports for this
            // frame.
            displayContainer.UpdateDisplayContainer(player, DeltaTime, Offset, out rowPressed, out columnPressed);

            // Get touches
            if (rowPressed > 0 && columnPressed == 1)
            {
                // Make sure only one check box is selected at a time
                displayContainer.SetAllCheckBoxesForThisColumn(1, false);
                // Clearing the column first and then ticking the pressed row keeps exactly one
                // name selected, like a radio group.
                displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, true);

                // Pass back uid and string
                RowUID = displayContainer.GetRowUID(rowPressed);
                // Provide string displaying the selected name
                RowText = displayContainer.GetCurrentDisplayString(rowPressed, 0);
            }
        }

        /// <summary>
        /// Renders the content of the display container
        /// </summary>
        /// <param name="Offset">Offset for page</param>
        /// <param name="BottomOfTableForButtons">Location of display for other content</param>
        /// <param name="spriteSheet">Texture atlas</param>
        /// <param name="springFont">Springfont to render</param>
        /// <param name="spriteBatch">Spritebatch to render</param>
        public void Draw(Vector2 Offset, float BottomOfTableForButtons, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
        {
            displayContainer.DrawDisplayContainer(Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
        }

        /// <summary>
        /// Finds the display string of the given cell
        /// </summary>
        /// <param name="Row">Row to find</param>
        /// <param name="Column">Column to find</param>
        /// <returns></returns>
        public string GetString(int Row, int Column)
        {
            return displayContainer.GetCurrentDisplayString(Row, Column);
        }

        /// <summary>
        /// Returns dimensions of the display container
        /// </summary>
        /// <returns></returns>
        public Vector2 GetDisplayBuffer()
        {
            return displayContainer.GetBuffer();
        }

        public void SetPositionsOnRotate()
        {
            if ( displayContainer != null)
                displayContainer.SetPositionsOnRotate();
        }
    }
}
