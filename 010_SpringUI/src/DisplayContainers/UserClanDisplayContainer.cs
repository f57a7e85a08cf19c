/*
 * Wraps one clan-info table built by TableConstructor.MakeClubInfo and forwards update, draw,
 * buffer and rotation calls to it. Init must run before Update, Draw or GetDisplayBuffer, because
 * those use the table without a null check. Only SetPositionsOnRotate tolerates it being unset.
 * Update makes the check boxes in column 2 act as a single-choice group.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.Comms;
using Spring.UI.Colour;
using Spring.UI.Containers;
using BrasaVel;

namespace Spring.UI.DisplayContainers
{
	class UserClanDisplayContainer
	{
		DisplayContainer clanInfoContainer;
		public void Init(float tableWidth, TableColourData tableColourData, Rectangle WhitePixelRect, Vector2 TopLeftOfDragZone, Vector2 DragZone, UserData user, PartyType partyType)
		{
            clanInfoContainer = TableConstructor.MakeClubInfo(tableWidth, user, partyType, tableColourData, WhitePixelRect, TopLeftOfDragZone, DragZone, true, true);
		}

        public void Update(Player player, Vector2 Offset, float DeltaTime, out int rowPressed, out int columnPressed, out int buttonPressed, out string rowUID, out string rowText)
        {
            rowPressed = columnPressed = buttonPressed = -1;
            rowUID = rowText = null;
            clanInfoContainer.UpdateDisplayContainer(player, DeltaTime, Offset, out rowPressed, out columnPressed);
            // Only presses in column 2 on rows after row 2 count as a selection. Other presses are
            // still returned through rowPressed and columnPressed, but rowUID and rowText stay
            // null.
            if (rowPressed > 2 && columnPressed == 2)
            {
                // Clearing every box in the column before setting the pressed one keeps at most
                // one box checked at a time.
                clanInfoContainer.SetAllCheckBoxesForThisColumn(2, false);
                clanInfoContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, true);
                rowUID = clanInfoContainer.GetRowUID(rowPressed);
                rowText = clanInfoContainer.GetCurrentDisplayString(rowPressed, 0);
            }
        }

        public void Draw(Vector2 Offset, float BottomOfTableForButtons, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
		{
			clanInfoContainer.DrawDisplayContainer (Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
		}

		public Vector2 GetDisplayBuffer()
		{
			return clanInfoContainer.GetBuffer();
		}

		public void SetPositionsOnRotate()
		{
			if (clanInfoContainer != null)
				clanInfoContainer.SetPositionsOnRotate ();
		}
	}
}
