/*
 * Wraps a table from TableConstructor.MakeClanNameSelector so it can be filled, updated, drawn and
 * queried. PopulateData must run first, because Update, Draw, GetString and GetDisplayBuffer use
 * the container without a null check.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Cell;
using Spring.UI.Colour;
using Spring.UI.Containers;
using SEngine.Player;

namespace Spring.UI.DisplayContainers
{
    internal class ClanNameDisplayContainer
    {
        private DisplayContainer displayContainer;

        public void PopulateData(string header, BrasaVel.UserData user, TableColourData tablecolourdata, Rectangle WhitePixelRect,TextJustification justification, float tablewidth, Vector2 TopLeftOfDragZone, Vector2 DragZone, int widthPercentage, int namesToGenerate = 20)
        {
            displayContainer = TableConstructor.MakeClanNameSelector(tablewidth, widthPercentage, header, user, tablecolourdata, WhitePixelRect,justification, TopLeftOfDragZone, DragZone, namesToGenerate);
        }

        public void Update(Player player, Vector2 Offset, float DeltaTime, out int rowPressed, out int columnPressed, out int DisplayBlockButtonPressed, out string RowUID,out string RowText)
        {
            // Callers get -1 and null when nothing is selected; DisplayBlockButtonPressed is not
            // set anywhere else here, so it stays -1.
            rowPressed = columnPressed = DisplayBlockButtonPressed = -1;
            RowUID = RowText = null;
            displayContainer.UpdateDisplayContainer(player,DeltaTime, Offset, out rowPressed, out columnPressed);
            // Only a press in column 1 on a row above 0 counts as a selection; row 0 and other
            // columns leave RowUID and RowText null.
            if (rowPressed > 0 && columnPressed == 1)
            {
                // Clearing column 1 before checking the pressed row keeps one box ticked, e.g.
                // pressing row 3 unticks all, then ticks row 3.
                displayContainer.SetAllCheckBoxesForThisColumn(1, false);
                displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, true);
                RowUID = displayContainer.GetRowUID(rowPressed);
                // The returned text comes from column 0 of the selected row.
                RowText = displayContainer.GetCurrentDisplayString(rowPressed,0);
            }
        }

        public void Draw(Vector2 offset,float BottomOfTableForButtons, Texture2D spriteSheet,SEngine.SpringFont springfont, SpriteBatch spritebatch)
        {
            displayContainer.DrawDisplayContainer(offset,BottomOfTableForButtons, spriteSheet,springfont, spritebatch);
        }

        public string GetString(int Row, int Column)
        {
            return displayContainer.GetCurrentDisplayString(Row,Column);
        }

        public Vector2 GetDisplayBuffer()
        {
            return displayContainer.GetBuffer();
        }

        public void SetPositionsOnRotate()
        {
            // The check lets a rotation arrive before PopulateData has built the table.
            if (displayContainer != null)
            {
                displayContainer.SetPositionsOnRotate();
            }
        }
    }
}
