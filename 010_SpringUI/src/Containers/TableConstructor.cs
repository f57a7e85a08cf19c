/*
 * Static builders that turn user, party, friend, invite and clan data into DisplayContainer tables
 * for the social screens. Each builder adds its columns first, then its rows through AddRow, and
 * then calls SetPositionsOnRotate once, so the table is laid out before it is returned. Every row
 * carries a key string (an account id, platform id, clan id, a name or the heading key) that later
 * lookups use to map a pressed or ticked row back to its data. The display-name and clan-name
 * pickers can fill up with names built from fixed word lists, drawn with the shared
 * SocialManagerMain random source.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using BrasaVel;
using BrasaVel.Friends;
using BrasaVel.User.Invites;
using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.Colour;
using Spring.UI.Localization;

namespace Spring.UI.Containers
{
    /// <summary>
    /// Builds the tables of the social panels. Every table starts with a heading row keyed
    /// "HEADING", so data rows begin at row 1 (clan info tables have three header rows); a check
    /// box column, when present, is the last column and is forced square.
    /// </summary>
    internal class TableConstructor
    {
        /// <summary>
        /// The key for heading rows; it also keys the member-count row of a clan summary, so a
        /// table can hold it more than once.
        /// </summary>
        const string HeadingUID = "HEADING";

        /// <summary>
        /// A generated name is one start word, a space and one end word: 12 starts by 12 ends gives
        /// 144 player names, and 12 starts by the 8 ClanEnds gives 96 clan names.
        /// </summary>
        static readonly string[] NameStarts = { "Sunny", "Salty", "Lucky", "Brave", "Swift", "Quiet", "Happy", "Mighty", "Clever", "Jolly", "Sandy", "Stormy" };
        static readonly string[] NameEnds = { "Fisher", "Angler", "Sailor", "Pirate", "Captain", "Diver", "Skipper", "Mariner", "Islander", "Voyager", "Castaway", "Rower" };
        static readonly string[] ClanEnds = { "Crew", "Fleet", "Club", "Guild", "Tribe", "Band", "Society", "Company" };

        /// <summary>
        /// Adds one text column of the given width percentage and, if asked, the check box column;
        /// builders that need more text columns set up their containers themselves.
        /// </summary>
        static DisplayContainer NewTable(float tableWidth, TableColourData colourData, Vector2 TopLeftOfDragZone, Vector2 DragZone, int widthPercentage, bool IncludeCheckBoxes)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftOfDragZone, DragZone);
            container.AddColoumn(widthPercentage, false);
            if (IncludeCheckBoxes)
            {
                container.AddColoumn(-1, true);
            }
            return container;
        }

        static void AddRow(DisplayContainer container, Rectangle WhitePixelRect, string UID, bool IsHeading, bool IncludeCheckBox, bool Checked, TextJustification justification, params string[] texts)
        {
            List<CellInfo> cells = new List<CellInfo>();
            // One text cell per text, in column order, so the number of texts must match the
            // number of text columns.
            for (int i = 0; i < texts.Length; i++)
            {
                cells.Add(new CellInfo(texts[i] ?? "", justification));
            }
            if (IncludeCheckBox)
            {
                // A heading row gets a blank text cell in the check box column, so every row has
                // the same cell count; a data row gets a box, ticked as Checked says.
                cells.Add(IsHeading ? new CellInfo(" ", justification) : new CellInfo(Checked, CellType.CheckBox));
            }
            // Rows can only be added once all columns exist, which is why every builder adds its
            // columns before the first AddRow.
            container.AddRow_callAFterSettingUpColumns(cells, UID, IsHeading, WhitePixelRect);
        }

        static string GetAnyName(Random rnd, string[] ends)
        {
            // Each word is picked independently, so repeated calls can return the same name.
            return NameStarts[rnd.Next(NameStarts.Length)] + " " + ends[rnd.Next(ends.Length)];
        }

        /// <summary>
        /// One row per member of the party, keyed by their account id; a member whose details are
        /// unknown shows their id.
        /// </summary>
        public static DisplayContainer MakeFriendsList(float tableWidth, int widthPercentage, string headerName, UserData user, PartyType partyType, TableColourData colourData, Rectangle WhitePixelRect,
            bool IncludeCheckBoxes, TextJustification justification, Vector2 TopLeftOfDragZone, Vector2 DragZone)
        {
            DisplayContainer container = NewTable(tableWidth, colourData, TopLeftOfDragZone, DragZone, widthPercentage, IncludeCheckBoxes);
            AddRow(container, WhitePixelRect, HeadingUID, true, IncludeCheckBoxes, false, justification, headerName);

            bool found;
            // When the party is not found the loop never runs, and the table holds only its
            // heading.
            PartyList party = user.Partylists.GetThisParty(partyType, out found);
            for (int i = 0; found && i < party.partypeople.Count; i++)
            {
                ConnectedPlayer entry = party.partypeople[i].GetRef_friendEntry(user);
                // Falls back to the account id when no friend entry is found for this member.
                string name = entry != null ? entry.socialdata.PrimaryDisplayName : party.partypeople[i].SelvanexUID;
                AddRow(container, WhitePixelRect, party.partypeople[i].SelvanexUID, false, IncludeCheckBoxes, false, justification, name);
            }
            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// Platform friends to add, keyed by their platform id; players already in the given party
        /// are left out.
        /// </summary>
        public static DisplayContainer MakeAddFriendsList(float tableWidth, int widthPercentage, string headerName, List<SocialPair> socialpairs, TableColourData colourData, Rectangle WhitePixelRect,
            bool IncludeCheckBoxes, TextJustification justification, UserData user, PartyType filterOutPlayersFromThisParty, Vector2 TopLeftOfDragZone, Vector2 DragZone)
        {
            DisplayContainer container = NewTable(tableWidth, colourData, TopLeftOfDragZone, DragZone, widthPercentage, IncludeCheckBoxes);
            AddRow(container, WhitePixelRect, HeadingUID, true, IncludeCheckBoxes, false, justification, headerName);

            bool HasParty;
            PartyList party = user.Partylists.GetThisParty(filterOutPlayersFromThisParty, out HasParty);
            // A null list gives a table with only the heading.
            for (int i = 0; socialpairs != null && i < socialpairs.Count; i++)
            {
                // A pair is skipped when the chosen party already holds a user with the same id
                // and social type.
                if (HasParty && party.HasThisUser(socialpairs[i].UID, socialpairs[i].GetThisSocialtype(), user))
                {
                    continue;
                }
                AddRow(container, WhitePixelRect, socialpairs[i].UID, false, IncludeCheckBoxes, false, justification, socialpairs[i].GetDisplayName());
            }
            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// The current display name (ticked), the other names of the user's accounts, then
        /// generated names up to namesToGenerateCount rows. Each row is keyed by the name itself.
        /// </summary>
        public static DisplayContainer MakeDisplayNameSelector(float tableWidth, int widthPercentage, string headerName, UserData user, TableColourData colourData, Rectangle WhitePixelRect,
            TextJustification justification, Vector2 TopLeftOfDragZone, Vector2 DragZone, int namesToGenerateCount)
        {
            List<string> names = new List<string>();
            // The current display name, if there is one, goes first, so it is row 1.
            if (!string.IsNullOrEmpty(user.socialpaircontainer.PrimaryDisplayName))
            {
                names.Add(user.socialpaircontainer.PrimaryDisplayName);
            }
            List<SocialPair> pairs = user.socialpaircontainer.GetAllAvaialbleSocialPairs();
            for (int i = 0; i < pairs.Count; i++)
            {
                string name = pairs[i].GetDisplayName();
                // Facebook names are never offered; names of two characters or fewer are dropped.
                if (pairs[i].GetThisSocialtype() == SocialType.Facebook || name == null || name.Length <= 2)
                {
                    continue;
                }
                // Duplicates are compared without regard to case: with a current name Salty Diver,
                // a platform name salty diver adds nothing.
                if (!names.Exists(n => n.Equals(name, StringComparison.OrdinalIgnoreCase)))
                {
                    names.Add(name);
                }
            }
            // Generated names fill the list up to namesToGenerateCount rows. If the real names
            // already reach that count, none are added, and generated names are not checked
            // against the list.
            while (names.Count < namesToGenerateCount)
            {
                names.Add(GetAnyName(SocialManagerMain.rnd, NameEnds));
            }

            DisplayContainer container = NewTable(tableWidth, colourData, TopLeftOfDragZone, DragZone, widthPercentage, true);
            AddRow(container, WhitePixelRect, HeadingUID, true, true, false, justification, headerName);
            for (int i = 0; i < names.Count; i++)
            {
                // The tick needs an exact, case-sensitive match with the current display name.
                AddRow(container, WhitePixelRect, names[i], false, true, names[i] == user.socialpaircontainer.PrimaryDisplayName, justification, names[i]);
            }
            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// Generated clan names to choose from when creating a clan, keyed by the name.
        /// </summary>
        public static DisplayContainer MakeClanNameSelector(float tableWidth, int widthPercentage, string headerName, UserData user, TableColourData colourData, Rectangle WhitePixelRect,
            TextJustification justification, Vector2 TopLeftOfDragZone, Vector2 DragZone, int namesToGenerate)
        {
            DisplayContainer container = NewTable(tableWidth, colourData, TopLeftOfDragZone, DragZone, widthPercentage, true);
            AddRow(container, WhitePixelRect, HeadingUID, true, true, false, justification, headerName);
            List<string> names = new List<string>();
            // A count of zero or less leaves only the heading row.
            while (names.Count < namesToGenerate)
            {
                names.Add(GetAnyName(SocialManagerMain.rnd, ClanEnds));
            }
            for (int i = 0; i < names.Count; i++)
            {
                AddRow(container, WhitePixelRect, names[i], false, true, false, justification, names[i]);
            }
            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// Clans found by browsing (GettingPartyList results): name, member count and a check box,
        /// keyed by the clan id.
        /// </summary>
        public static DisplayContainer MakeBrowseClans(float tableWidth, List<BrasaVel.ServerQuery.ServerResultsEntry> clans, TableColourData colourData, Rectangle WhitePixelRect,
            Vector2 TopLeftOfDragZone, Vector2 DragZone)
        {
            DisplayContainer container = NewTable(tableWidth, colourData, TopLeftOfDragZone, DragZone, 70, true);
            AddRow(container, WhitePixelRect, HeadingUID, true, true, false, TextJustification.Left, TextDB.GetText(StringID.BrowseClanButton));
            for (int i = 0; i < clans.Count; i++)
            {
                // The row text joins the name and member count, so a clan of 5 named Reef Crew
                // shows Reef Crew (5).
                AddRow(container, WhitePixelRect, clans[i].ClanID, false, true, false, TextJustification.Left, clans[i].ClanName + " (" + clans[i].MemberCount + ")");
            }
            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// The user's own clan: its name, its id and the column headings, then one row per member
        /// keyed by account id (so members start at row 3).
        /// </summary>
        public static DisplayContainer MakeClubInfo(float tableWidth, UserData user, PartyType partyType, TableColourData colourData, Rectangle WhitePixelRect, Vector2 TopLeftOfDragZone, Vector2 DragZone,
            bool IncludeRoles, bool IncludeCheckBoxes)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftOfDragZone, DragZone);
            // With roles, the name takes 60% and the role 40%; otherwise the name column takes the
            // whole width.
            container.AddColoumn(IncludeRoles ? 60 : 100, false);
            if (IncludeRoles)
            {
                container.AddColoumn(40, false);
            }
            if (IncludeCheckBoxes)
            {
                container.AddColoumn(-1, true);
            }

            bool found;
            PartyList party = user.Partylists.GetThisParty(partyType, out found);
            // If the party is missing, the name and id are empty and the count shows 0, leaving
            // just the three header rows.
            string clanName = found ? party.GetClanDescriptor().ClanName : "";
            string clanID = found ? party.GetClanDescriptor().ClanID : "";
            // The name row and the id row both use the clan id as their key; with roles, each
            // passes a blank second text to fill the role column.
            AddRow(container, WhitePixelRect, clanID, true, IncludeCheckBoxes, false, TextJustification.Left, IncludeRoles ? new[] { clanName, " " } : new[] { clanName });
            AddRow(container, WhitePixelRect, clanID, false, IncludeCheckBoxes, false, TextJustification.Left, IncludeRoles ? new[] { clanID, " " } : new[] { clanID });
            // The column-heading row is keyed HEADING and, when roles are shown, shows the member
            // count beside the clan heading.
            AddRow(container, WhitePixelRect, HeadingUID, true, IncludeCheckBoxes, false, TextJustification.Left,
                IncludeRoles ? new[] { TextDB.GetText(StringID.ClanButton), TextDB.GetText(StringID.MemberCount) + " " + (found ? party.partypeople.Count : 0) } : new[] { TextDB.GetText(StringID.ClanButton) });

            for (int i = 0; found && i < party.partypeople.Count; i++)
            {
                ConnectedPlayer entry = party.partypeople[i].GetRef_friendEntry(user);
                string name = entry != null ? entry.socialdata.PrimaryDisplayName : party.partypeople[i].SelvanexUID;
                string role = RoleText(party.partypeople[i].role);
                AddRow(container, WhitePixelRect, party.partypeople[i].SelvanexUID, false, IncludeCheckBoxes, false, TextJustification.Left, IncludeRoles ? new[] { name, role } : new[] { name });
            }
            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// Another clan: its name, its member count, then each member's id and role.
        /// </summary>
        public static DisplayContainer MakeViewClanSummary(float tableWidth, PartyList partylist, int memberCount, TableColourData colourData, Rectangle WhitePixelRect, Vector2 TopLeftOfDragZone, Vector2 DragZone)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftOfDragZone, DragZone);
            container.AddColoumn(60, false);
            container.AddColoumn(40, false);
            // This table has no check boxes, and its member rows show account ids, not display
            // names.
            AddRow(container, WhitePixelRect, partylist.GetClanDescriptor().ClanID, true, false, false, TextJustification.Left, partylist.GetClanDescriptor().ClanName, " ");
            // The member-count row uses the heading key without heading styling.
            AddRow(container, WhitePixelRect, HeadingUID, false, false, false, TextJustification.Left, TextDB.GetText(StringID.MemberCount), memberCount.ToString());
            for (int i = 0; i < partylist.partypeople.Count; i++)
            {
                AddRow(container, WhitePixelRect, partylist.partypeople[i].SelvanexUID, false, false, false, TextJustification.Left, partylist.partypeople[i].SelvanexUID, RoleText(partylist.partypeople[i].role));
            }
            container.SetPositionsOnRotate();
            return container;
        }

        /// <summary>
        /// The user's pending invites to clans of the given type: clan name and a Join cell, keyed
        /// by the clan id.
        /// </summary>
        public static DisplayContainer MakeViewClanInvites(float tableWidth, UserData user, PartyType partyType, TableColourData colourData, Rectangle WhitePixelRect, Vector2 TopLeftOfDragZone, Vector2 DragZone)
        {
            DisplayContainer container = new DisplayContainer(tableWidth, colourData, TopLeftOfDragZone, DragZone);
            container.AddColoumn(70, false);
            container.AddColoumn(30, false);
            AddRow(container, WhitePixelRect, HeadingUID, true, false, false, TextJustification.Left, TextDB.GetText(StringID.InviteClanFriends), " ");
            List<PartyInvite> invites = user.partyInvites.GetAllPartyInvitesOfThisType(partyType);
            for (int i = 0; i < invites.Count; i++)
            {
                // Each row's second cell shows the join label, and the row key is the party id of
                // the invite.
                AddRow(container, WhitePixelRect, invites[i].partyId, false, false, false, TextJustification.Left, invites[i].partyName, SocialRenderingStrings.JoinButton);
            }
            container.SetPositionsOnRotate();
            return container;
        }

        static string RoleText(PartyUserRole role)
        {
            // Any role other than Leader shows as a member.
            return role == PartyUserRole.Leader ? TextDB.GetText(StringID.LeaderRole) : TextDB.GetText(StringID.MemberRole);
        }
    }
}
