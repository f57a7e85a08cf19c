using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using Spring.UI.Cell;
using SEngine.Player;
using SEngine;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Spring.UI.Containers;
using Spring.UI.Colour;
using BrasaVel;
using Spring.Comms;

namespace Spring.UI.DisplayContainers
{
	/// <summary>
	/// Wraps an add-friends table in which column 1 holds checkboxes and column 0 holds the name
	/// cell, which is highlighted while its row is checked.
	/// </summary>
	class AddFriendsDisplayContainer
	{
		DisplayContainer displayContainer;

		/// <summary>
		/// Sets up the table properties
		/// </summary>
		/// <param name="headerName">Header name.</param>
		/// <param name="partyType">Party type.</param>
		/// <param name="socialPairs">Social pairs.</param>
		/// <param name="user">User.</param>
		/// <param name="colourData">Colour data.</param>
		/// <param name="pixelRect">Pixel rect.</param>
		/// <param name="textJustification">Text justification.</param>
		/// <param name="tableWidth">Table width.</param>
		/// <param name="widthPercentage">Width percentage.</param>
		/// <param name="IncludeCheckBox">If set to <c>true</c> include check box.</param>
		/// <param name="TopLeftOfDragZone">Top left of drag zone.</param>
		/// <param name="DragZone">Drag zone.</param>
		public void SetTableProperties(string headerName, PartyType partyType, System.Collections.Generic.List<SocialPair> socialPairs, UserData user, TableColourData colourData, Rectangle pixelRect, TextJustification textJustification, float tableWidth , int widthPercentage, bool IncludeCheckBox, Vector2 TopLeftOfDragZone, Vector2 DragZone)
		{
			// This must be called before the other methods. Most of them use displayContainer
			// without checking it for null.
			displayContainer = TableConstructor.MakeAddFriendsList (tableWidth, widthPercentage, headerName, socialPairs, colourData, pixelRect, IncludeCheckBox, textJustification, user, partyType, TopLeftOfDragZone, DragZone);
		}

		/// <summary>
		/// Setups the display block buttons.
		/// </summary>
		/// <param name="colour">Colour.</param>
		/// <param name="rect">Rectangle.</param>
		/// <param name="buttons">Buttons.</param>
		/// <param name="width">Width.</param>
		public void SetupDisplayBlockButtons(Vector3 colour, Rectangle rect, List<ButtonProperties> buttons, int width)
		{
			displayContainer.SetUpTableColourData (colour, rect, width);
			if (buttons != null && buttons.Count > 0)
			{
				foreach (ButtonProperties b in buttons)
				{
					displayContainer.displayblockbtnmanager.AddButton (b.buttonColour, b.xPos, b.text, b.textColour, b.drawRect);
				}
			}
		}

		/// <summary>
		/// Update the specified player, Offset, DeltaTime, rowPressed, columnPressed, DisplayBlockButtonPressed, RowUID, RowText and hasBoxesChecked.
		/// </summary>
		/// <param name="player">Player.</param>
		/// <param name="Offset">Offset.</param>
		/// <param name="DeltaTime">Delta time.</param>
		/// <param name="rowPressed">Row pressed.</param>
		/// <param name="columnPressed">Column pressed.</param>
		/// <param name="DisplayBlockButtonPressed">Display block button pressed.</param>
		/// <param name="RowUID">Row U.</param>
		/// <param name="RowText">Row text.</param>
		/// <param name="hasBoxesChecked">If set to <c>true</c> has boxes checked.</param>
		public void Update(Player player, Vector2 Offset, float DeltaTime, out int rowPressed, out int columnPressed, out int DisplayBlockButtonPressed, out string RowUID, out string RowText, out bool hasBoxesChecked)
		{
			hasBoxesChecked = false;
			// These defaults report that nothing was pressed unless the container reports a press.
			rowPressed = columnPressed = DisplayBlockButtonPressed = -1;
			RowUID = RowText = null;
			displayContainer.UpdateDisplayContainer (player, DeltaTime, Offset, out rowPressed, out columnPressed);
			// Row 0 is excluded, so only rows from 1 up react to taps on the checkbox column.
			if (rowPressed > 0 && columnPressed == 1)
			{
				// Toggle first; the state read back below is the new state.
				displayContainer.SetCheckBoxForThisColumn (rowPressed, columnPressed, !displayContainer.GetCheckBoxStateForThisColumn (rowPressed, columnPressed));
				TableColourData data = displayContainer.GetTableColourData ();
				if (displayContainer.GetCheckBoxStateForThisColumn (rowPressed, columnPressed))
				{
					displayContainer.SetColoursForThisCell (rowPressed, 0, FlagSettings.SelectedCellColour);
					// This records check order so UncheckLastChecked can undo the most recent
					// check. Repeated checks of a row remove only one matching entry.
					checkBoxHistory.Add (rowPressed);
				}
				else
				{
					displayContainer.SetColoursForThisCell (rowPressed, 0, data.RowCellColour);
					checkBoxHistory.Remove (rowPressed);
				}

				RowUID = displayContainer.GetRowUID (rowPressed);
				RowText = displayContainer.GetCurrentDisplayString (rowPressed, 0);
			}

			// This is computed every update, whether or not a row was tapped this frame.
			hasBoxesChecked = displayContainer.AreAnyBoxesCheckedInThisColumn (1);
		}

		/// <summary>
		/// Row indices in the order they were checked; the last entry is the most recent check
		/// still held.
		/// </summary>
		List<int> checkBoxHistory = new List<int>();

		/// <summary>
		/// Uncheck the last checked
		/// </summary>
		public void UncheckLastChecked()
		{
			// The list must not be empty; on an empty list this index is -1 and throws.
			int lastChecked = checkBoxHistory [checkBoxHistory.Count - 1];
			checkBoxHistory.Remove (lastChecked);
			displayContainer.SetCheckBoxForThisColumn (lastChecked, 1, false);
			displayContainer.SetColoursForThisCell (lastChecked, 0, displayContainer.GetTableColourData().RowCellColour);
		}

		/// <summary>
		/// Gets the rows checked.
		/// </summary>
		/// <returns>The rows checked.</returns>
		public int GetRowsChecked()
		{
			return displayContainer.GetRowsChecked(1);
		}


		/// <summary>
		/// Draw the specified Offset, BottomOfTableForButtons, springFont and spriteBatch.
		/// </summary>
		/// <param name="Offset">Offset.</param>
		/// <param name="BottomOfTableForButtons">Bottom of table for buttons.</param>
		/// <param name="springFont">Spring font.</param>
		/// <param name="spriteBatch">Sprite batch.</param>
		public void Draw(Vector2 Offset, float BottomOfTableForButtons, SpringFont springFont, SpriteBatch spriteBatch)
		{
			displayContainer.DrawDisplayContainer (Offset, BottomOfTableForButtons, AssetContainer.SocialSprite, springFont, spriteBatch);
		}

		/// <summary>
		/// Gets the state of the check box.
		/// </summary>
		/// <returns><c>true</c>, if check box state was gotten, <c>false</c> otherwise.</returns>
		/// <param name="Row">Row.</param>
		/// <param name="Column">Column.</param>
		public bool GetCheckBoxState(int Row, int Column)
		{
			return displayContainer.GetCheckBoxStateForThisColumn (Row, Column);
		}

		/// <summary>
		/// Gets the number of the row count
		/// </summary>
		/// <returns>The row count.</returns>
		public int GetRowCount()
		{
			return displayContainer.GetRowCount ();
		}

		/// <summary>
		/// Gets the row U.
		/// </summary>
		/// <returns>The row U.</returns>
		/// <param name="Row">Row.</param>
		public string GetRowUID(int Row)
		{
			return displayContainer.GetRowUID (Row);
		}

		/// <summary>
		/// Gets the string.
		/// </summary>
		/// <returns>The string.</returns>
		/// <param name="Row">Row.</param>
		/// <param name="Column">Column.</param>
		public String GetString(int Row, int Column)
		{
			return displayContainer.GetCurrentDisplayString (Row, Column);
		}

		/// <summary>
		/// Gets the display buffer.
		/// </summary>
		/// <returns>The display buffer.</returns>
		public Vector2 GetDisplayBuffer()
		{
			// Returns zero before the table has been built.
			if (displayContainer != null)
				return displayContainer.GetBuffer ();

			return Vector2.Zero;
		}

		/// <summary>
		/// Sets the positions on rotate.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			if (displayContainer != null)
				displayContainer.SetPositionsOnRotate ();
		}
	}
}
