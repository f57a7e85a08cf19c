/*
 * Two static builders make DisplayContainer tables for the party screens. Each one adds its
 * columns first, then a heading row tagged "HEADING", then one row per entry, and each row is
 * tagged with a string key. The friends list shows the members of one party list, keyed by their
 * Selvanex UID, and can add a checkbox column. The display-name selector gathers the user's own
 * social display names, drops duplicates, and pads the list with generated names up to twenty
 * rows, each with a checkbox.
 */
using BrasaVel.NameGenerator;
using System;
using SEngine;
using BrasaVel;
using Spring.Comms;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using BrasaVel.Friends;
using TextJustification = Spring.UI.Cell.TextJustification;
using CellType = Spring.UI.Cell.CellType;

namespace DesertIslandFishing.PalmPilot.FreindDisplayManager
{
    class TableConstructor_FriendsList
    {

        public static DisplayContainer TableConstructor_MakeFriendsList( BrasaVel.UserData user, PartyType partytype, TableColourData tablecolourdata, Microsoft.Xna.Framework.Rectangle WhitePixelRect,bool IncludeCheckBoxes)
        {
		
				    int SIZE;
            bool found = false;
				    // When the user has no list for this party type, SIZE stays 0, the list is
				    // never read, and the table holds only the heading row.
				    BrasaVel.Friends.PartyList list= user.Partylists.GetThisParty(partytype,out found);
				    if (!found)
				    {
				    	SIZE = 0;
				
				    }
				    else
				    {
				    	SIZE = list.partypeople.Count;
				    }
		
						DisplayContainer acontainer = new DisplayContainer(900, tablecolourdata, true);
						acontainer.AddColoumn(100, false);
            if (IncludeCheckBoxes)
            {
             // The checkbox column is optional, so every row below has to add a matching second
             // cell under the same flag or its cells will not line up with the columns.
             acontainer.AddColoumn(-1, true);
            }
						List<CellInfo> list1 = new List<CellInfo>();
						string Heading =SEngine.Localization.Localization.GetText(1468);
            list1.Add(new CellInfo(Heading));
            if (IncludeCheckBoxes)
            {
                list1.Add(new CellInfo(" "));
            }

						acontainer.AddRow_callAFterSettingUpColumns(list1, "HEADING", true, WhitePixelRect);
					


				if (SIZE != 0)
				{
					for (int i = 0; i < list.partypeople.Count; i++)
					{
						list1 = new List<CellInfo>();
						// "NA" is the row key whenever the friend entry cannot be resolved or has
						// no Selvanex pair, so several rows can share this key.
						string SocialId = "NA";

                        // The friend entry is looked up through the user for each person. A null
                        // result still produces a row, but that row shows "ERROR" in place of a
                        // name.
                        ConnectedPlayer entry = list.partypeople[i].GetRef_friendEntry(user);

						if (entry != null)
						{
							list1.Add(new CellInfo(entry.socialdata.PrimaryDisplayName));

                            bool IsFound;
                            SocialPair pair = entry.socialdata.GetThisSocialPair(SocialType.Selvanex, out IsFound);
                            if (IsFound)
                            {
                                SocialId = pair.UID;
                            }


						}
						else
						{
							list1.Add(new CellInfo("ERROR"));
						}
                        if (IncludeCheckBoxes)
                        {
                            list1.Add(new CellInfo(false, CellType.CheckBox));
                        }
						acontainer.AddRow_callAFterSettingUpColumns(list1,SocialId, false, WhitePixelRect);
					}
				}
            // This runs only after the last row has been added, just before the table is returned.
            acontainer.SetPositionsOnRotate();
				return acontainer;
				
	      
        }

        public static DisplayContainer TableConstructor_MakeDisplayNameSelector( BrasaVel.UserData user,  TableColourData tablecolourdata, Microsoft.Xna.Framework.Rectangle WhitePixelRect)
        {

            // The primary display name always goes in first, so it ends up as row 1 under the
            // heading and is the only name whose checkbox starts ticked.
            List<SocialType> socialtypes = user.socialpaircontainer.GetAllAvaialbleSocials();
            List<string> DisplayNames = new List<string>();
            DisplayNames.Add(user.socialpaircontainer.PrimaryDisplayName);
            for (int i = 0; i < socialtypes.Count;i++)
            {
                // Email, Facebook, Twitter, guest and Game Center pairs are skipped. Only the
                // remaining social types can offer a display name.
                if (socialtypes[i] != Spring.Comms.SocialType.EmailAddress && socialtypes[i] != Spring.Comms.SocialType.Facebook && socialtypes[i] != Spring.Comms.SocialType.Twitter && socialtypes[i] != Spring.Comms.SocialType.GUEST&& socialtypes[i] != Spring.Comms.SocialType.IOS_GameCentre)
                {
                    bool found;
                    BrasaVel.SocialPair pair = user.socialpaircontainer.GetThisSocialPair(socialtypes[i],out found);
                    bool IsMatch = false;
                    for (int j = 0; j < DisplayNames.Count; j++)
                    {
                        // Names are compared without regard to case, so "Reef" and "REEF" count as
                        // the same name and only the first one is kept.
                        if (DisplayNames[j].Equals(pair.GetDisplayName(),System.StringComparison.OrdinalIgnoreCase) )
                        {
                            IsMatch = true;
                        }
                    }
                    // Names of two characters or fewer are dropped. For example, "Al" is rejected
                    // and "Ali" is kept.
                    if (!IsMatch && pair.GetDisplayName().Length > 2)
                    {
                        DisplayNames.Add(pair.GetDisplayName());
                    }
                }
            } 
            // This pads the list to 20 names. With 3 real names, 17 generated ones are added. With
            // more than 20 real names, SIZE goes negative and nothing is added. Generated names
            // are not checked against the existing ones.
            int SIZE = 20;
            SIZE -= DisplayNames.Count;

            for (int i = 0; i < SIZE; i++)
            {
                                DisplayNames.Add( NameGeneratorData.GetAnyName(Game1.Rnd) );
            }

					


				
		
						DisplayContainer acontainer = new DisplayContainer(900, tablecolourdata, true);
						acontainer.AddColoumn(100, false);
						acontainer.AddColoumn(-1, true);
						List<CellInfo> list1 = new List<CellInfo>();
            string Heading = SEngine.Localization.Localization.GetText(1516);
            list1.Add(new CellInfo(Heading));
            list1.Add(new CellInfo(" "));
						acontainer.AddRow_callAFterSettingUpColumns(list1, "HEADING", true, WhitePixelRect);
					


				
				for (int i = 0; i < DisplayNames.Count; i++)
				{
             list1 = new List<CellInfo>();
             list1.Add(new CellInfo(DisplayNames[i]));
					   // The checkbox is ticked only for i == 0, the primary display name.
					   list1.Add(new CellInfo(i == 0,CellType.CheckBox));
						
					 
					 // The name itself is the row key, so whoever reads the selection gets the
					 // chosen name straight from the tag.
					 acontainer.AddRow_callAFterSettingUpColumns(list1,DisplayNames[i], false, WhitePixelRect);
				}
				
            return acontainer;
        }



        }
}
