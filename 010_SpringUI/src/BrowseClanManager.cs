/*
 * Wraps one table of clans that a browse returned. PopulateData builds the table, Update forwards
 * input to it and turns a press in column 1 into a single selected row, and Draw renders it.
 * Update and Draw dereference the table without checking it, so PopulateData must run first.
 * SetPositionsOnRotate and GetDisplayBuffer tolerate a table that has not been built yet.
 */
using SEngine;
using BrasaVel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Containers;
using Spring.UI.Colour;

namespace Spring.UI
{
	internal class BrowseClanManager
	{
		/// <summary>
		/// Null until PopulateData runs.
		/// </summary>
		DisplayContainer displayContainer;
		
		/// <summary>
		/// Builds the table from the clans a browse returned (GettingPartyList results); each row
		/// is keyed by the clan id.
		/// </summary>
		public void PopulateData(System.Collections.Generic.List<BrasaVel.ServerQuery.ServerResultsEntry> clans, float tableWidth, TableColourData colourData, Rectangle WhitePixelRect, Vector2 TopLeftOfDragZone, Vector2 DragZone)
		{
			// Replaces any previously built table, so each call discards the old rows and their
			// check states.
			displayContainer = TableConstructor.MakeBrowseClans(tableWidth, clans, colourData, WhitePixelRect, TopLeftOfDragZone, DragZone);
		}
		
		public void Update(SEngine.Player.Player player,
		                   Vector2 Offset,
		                   float DeltaTime,
		                   out int rowPressed,
		                   out int columnPressed,
		                   out int buttonPressed,
		                   out string rowUID,
		                   out string rowText
		                   )
		{
			// Defaults meaning nothing was pressed. The container call overwrites the row and
			// column, but the other outputs keep these values unless a selection happens.
			rowPressed = columnPressed = buttonPressed = -1;
			rowUID = rowText = null;
			
			displayContainer.UpdateDisplayContainer(player,DeltaTime,Offset,out rowPressed,out columnPressed);
			
			// Only column 1 selects a row. Column 1 is cleared before the pressed row is ticked,
			// so at most one row is checked at a time. The caller then gets that row's UID and its
			// column 0 text.
			if (rowPressed > -1 && columnPressed == 1)
			{
				displayContainer.SetAllCheckBoxesForThisColumn(1,false);
				displayContainer.SetCheckBoxForThisColumn(rowPressed,columnPressed,true);
				rowUID = displayContainer.GetRowUID(rowPressed);
				rowText = displayContainer.GetCurrentDisplayString(rowPressed,0);
			}
		}
		
		public void Draw(Vector2 Offset,
		                 float BottomOfTableForButtons,
		                 Texture2D spriteSheet,
		                 SpringFont springFont,
		                 SpriteBatch spriteBatch
		                 )
		{
			displayContainer.DrawDisplayContainer(Offset,
			                                      BottomOfTableForButtons,
			                                      spriteSheet,
			                                      springFont,
			                                      spriteBatch
			                                      );
		}
		
		public void SetPositionsOnRotate()
		{
			if(displayContainer != null)
			{
				displayContainer.SetPositionsOnRotate();
			}
		}
		
		public Vector2 GetDisplayBuffer()
		{
			if(displayContainer == null)
			{
				return Vector2.Zero;
			}
			
			return displayContainer.GetBuffer();
		}
	}
}
