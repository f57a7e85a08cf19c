/*
 * Builds the add-friends table: a heading row keyed "HEADING", then one row per social pair
 * showing its display name. Each row is keyed by the pair's UID so callers can map rows back to
 * pairs. With IncludeCheckBoxes, a second column holds an unticked checkbox for each row and a
 * blank heading. Pairs whose user is already in the user's party of the given type are left out,
 * so the heading is row 0 and friends start at row 1.
 */
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel;
using SEngine;
using Microsoft.Xna.Framework;
using Localization = SEngine.Localization;
using TextJustification = Spring.UI.Cell.TextJustification;
using CellType = Spring.UI.Cell.CellType;
namespace DesertIslandFishing.PalmPilot.FreindDisplayManager
{
	class TableConstructor_AddFriends
	{
		public static DesertIslandFishing.PalmPilot.FreindDisplayManager.DisplayContainer TableConstructor_MakeAddFriendsList(List <BrasaVel.SocialPair> socialpairs,TableColourData tablecolourdata,Rectangle WhitePixelRect,bool IncludeCheckBoxes,UserData user, Spring.Comms.PartyType filteroutplayersfromthisparty)
		{
			int Count = socialpairs.Count;
			DesertIslandFishing.PalmPilot.FreindDisplayManager.DisplayContainer display = new DisplayContainer(900, tablecolourdata, true);
			display.AddColoumn(100,false);
			if (IncludeCheckBoxes == true)
			{
				display.AddColoumn(-1, true);
			}

			List<CellInfo> cellcontents = new List<CellInfo>();
			string Heading = SEngine.Localization.Localization.GetText(StringID.Name);
			cellcontents.Add(new CellInfo(Heading,TextJustification.Left));
			if (IncludeCheckBoxes == true)
			{
				cellcontents.Add(new CellInfo(" ", TextJustification.Left));
			}
			display.AddRow_callAFterSettingUpColumns(cellcontents, "HEADING", true, WhitePixelRect);
			// An empty list gives a table that holds only the heading row.
			if (Count > 0)
			{
				bool Filterout = false;
				// Filterout reports whether the user has that party at all; without it, no pair is
				// skipped.
				BrasaVel.Friends.PartyList filteroutparty = user.Partylists.GetThisParty(filteroutplayersfromthisparty, out Filterout);
				for (int i = 0; i < socialpairs.Count; i++)
				{
					bool FilterThis=false;
					if (Filterout == true)
					{
						if (filteroutparty.HasThisUser(socialpairs[i].UID, socialpairs[i].GetThisSocialtype(), user))
						{
							FilterThis = true;
						}
					}
					if (FilterThis == false)
					{
						cellcontents = new List<CellInfo>();
						cellcontents.Add(new CellInfo(socialpairs[i].GetDisplayName(), TextJustification.Left));
						if (IncludeCheckBoxes == true)
						{
							cellcontents.Add(new CellInfo(false, CellType.CheckBox));
						}
						display.AddRow_callAFterSettingUpColumns(cellcontents, socialpairs[i].UID, false, WhitePixelRect);
					}
				}
			}
			display.SetPositionsOnRotate();
			return display;
		}
	}
}
