/*
 * Shows the friends of one chosen social platform as a checkbox table and adds the ticked ones to
 * the player's friends list. The constructor asks the social manager for that platform's friends.
 * Each update then polls for the result, and once it arrives the table is built and laid out.
 * After that, ticking a row's checkbox highlights its name and slides the add-button bar in or
 * out. Pressing that button adds the ticked friends, removes them from the local list and rebuilds
 * the table.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using Spring.Comms;
using Localization = SEngine.Localization;

namespace DesertIslandFishing.PalmPilot.AddFriendsFromSocial.FriendAdder
{
	class AddFriendsSub
	{
		private DesertIslandFishing.PalmPilot.Friends.BackButtonAndHeading backandheading;
		/// <summary>
		/// Friends returned by the platform request; table rows are matched back to these entries
		/// by UID, and entries are removed once they have been added.
		/// </summary>
		private List<BrasaVel.SocialPair> returnedfriends;
		private bool WaitingForSoacialsToBeReturned;

		private DesertIslandFishing.PalmPilot.FreindDisplayManager.DisplayContainer display;
		/// <summary>
		/// Vertical shift applied to the table in both update and draw; it is only set in
		/// SetPositionsOnRotate once the table exists.
		/// </summary>
		private float VerticalDragOffset;

		public AddFriendsSub(SocialType socialtype, Player player)
		{
			backandheading = new PalmPilot.Friends.BackButtonAndHeading(PalmPilot.Friends.PartyScreenState.AddingFriendFromSocialNetwork);

			bool RequestMade = false;
			List<SocialType> friendstypes = new List<SocialType>();
			switch (socialtype)
			{
				case SocialType.Facebook:
					{
						friendstypes.Add(SocialType.Facebook);
						player.socialmanager.GetFriendsFromSocialPlatform(friendstypes, out RequestMade);
					}
					break;
				case SocialType.IOS_GameCentre:
					{
						friendstypes.Add(SocialType.IOS_GameCentre);
						player.socialmanager.GetFriendsFromSocialPlatform(friendstypes, out RequestMade);
					}
					break;
				case SocialType.GooglePlayServices:
					{
						friendstypes.Add(SocialType.GooglePlayServices);
						player.socialmanager.GetFriendsFromSocialPlatform(friendstypes, out RequestMade);
					}
					break;
			}
			// With no request made, the table is never built, so Update and Draw skip it until
			// display is set.
			if (RequestMade)
			{
				WaitingForSoacialsToBeReturned = true;
			}


		}
		public void UpdateAddFriendsManager(float DeltaTime, Player player, Vector2 MainOffset, out bool exit)
		{
			// Update and draw both shift this screen 1024 units right, so hit tests and drawing
			// use the same position.
			MainOffset.X += 1024;
			exit = backandheading.UpdateBackButtonAndHeading(player, MainOffset);
			if (WaitingForSoacialsToBeReturned)
			{
				bool mt = false;
				// Polled every frame while waiting; the table is built only when mt comes back
				// false, otherwise the wait continues.
				returnedfriends = player.socialmanager.socialplatformmanager.GetAllFreindsFromRequestedPltforms(out mt, true);
				if (mt == false)
				{
					SetUpTable(player);
				}
			}
			if (!WaitingForSoacialsToBeReturned && display != null)
			{
				MainOffset.Y += VerticalDragOffset;
				int row, column;
				// A result above -1 means a button on the add bar was pressed. Row 0 is the
				// heading, so this scan starts at row 1 and collects the friend for each ticked
				// row by matching the row UID.
				if (display.UpdateDisplayContainerButtons(player, MainOffset, DeltaTime, GeneralUI.DeviceStuff.MobileDeviceFrame.BottomOfViewableSpace) > -1)
				{
					BrasaVel.UserData user = player.socialmanager.GetUser();
					List<BrasaVel.SocialPair> socialpairtobeadded = new List<BrasaVel.SocialPair>();
					for (int i = 1; i < display.GetRowCount(); i++)
					{
						if (display.GetCheckBoxStateForThisColumn(i, 1))
						{
							for (int j = 0; j < returnedfriends.Count; j++)
							{
								if (returnedfriends[j].UID == display.GetRowUID(i))
								{
									socialpairtobeadded.Add(returnedfriends[j]);
								}
							}
						}
					}
					user.AddFriend(socialpairtobeadded, Spring.Comms.PartyType.FriendsList, true);
					// Walks the list backwards so RemoveAt does not shift entries that are still
					// to be checked; the Count test keeps i in range after the last entry is
					// removed. The rebuilt table also leaves out anyone now in the friends list.
					for (int i = returnedfriends.Count - 1; i > -1; i--)
					{
						for (int j = 0; j < display.GetRowCount(); j++)
						{
							if (display.GetCheckBoxStateForThisColumn(j, 1) && i < returnedfriends.Count)
							{
								if (returnedfriends[i].UID == display.GetRowUID(j))
								{
									returnedfriends.RemoveAt(i);
								}
							}
						}
					}
					SetUpTable(player);

				}
				display.UpdateDisplayContainer(player, MainOffset, out row, out column);
				// Only taps on data rows in the checkbox column toggle anything. For example, a
				// tap on row 3, column 1 flips that box and tints the name cell, then shows the
				// bar if any box is ticked and hides it otherwise.
				if (row > 0 && column == 1)
				{
					display.SetCheckBoxForThisColumn(row, column, !display.GetCheckBoxStateForThisColumn(row, column));
					PalmPilot.FreindDisplayManager.TableColourData TableColourData = GameFlags.GetTableColourData();
					if (display.GetCheckBoxStateForThisColumn(row, column))
					{
						display.SetColoursForThisCell(row, 0, ColourData.SelectedCellOlcour);
					}
					else
					{
						display.SetColoursForThisCell(row, 0, TableColourData.RowCellColour);
					}
					if (display.AreAnyBoxesCheckedInThisColumn(1))
					{
						display.displayblockbtnmanager.LerpOn();
					}
					else
					{
						display.displayblockbtnmanager.LerpOff();
					}
				}
			}

		}
		/// <summary>
		/// Ends the wait and builds the table from returnedfriends with checkboxes, leaving out
		/// users already in the friends list. It then adds a single AddFriend button at x 700 and
		/// relays the layout so VerticalDragOffset is set.
		/// </summary>
		private void SetUpTable(Player player)
		{
			WaitingForSoacialsToBeReturned = false;
			PalmPilot.FreindDisplayManager.TableColourData TableColourData = GameFlags.GetTableColourData();
			display = PalmPilot.FreindDisplayManager.TableConstructor_AddFriends.TableConstructor_MakeAddFriendsList(returnedfriends, TableColourData, Game1.WHitePixelRect, true, player.socialmanager.GetUser(), Spring.Comms.PartyType.FriendsList);
			display.SetUpTableColourData(TableColourData.HeadingCellColour, 900);

			display.displayblockbtnmanager.AddButton(TableColourData.RowCellColour, 700, SEngine.Localization.Localization.GetText(StringID.AddFriend), TableColourData.HeadingTextColour);
			SetPositionsOnRotate();
		}
		public void DrawAddFriendsManager(Vector2 Offset)
		{
			Offset.X += 1024;
			backandheading.DrawBackButtonAndHeading(Offset);
			if (WaitingForSoacialsToBeReturned != true && display != null)
			{
				Offset.Y += VerticalDragOffset;
				display.DrawDisplayContainer(Offset, GeneralUI.DeviceStuff.MobileDeviceFrame.BottomOfViewableSpace);
			}

		}
		public void SetPositionsOnRotate()
		{
			backandheading.SetPositionsOnRotate();
			if (display != null)
			{
				display.SetPositionsOnRotate();
				// Places the table below the top space, two task-bar heights and the table's own
				// vertical buffer.
				VerticalDragOffset = GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight+ GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight + display.GetBuffer().Y;
			}
		}
	}
}
