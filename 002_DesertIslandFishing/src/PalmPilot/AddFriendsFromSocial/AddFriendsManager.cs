/*
 * Runs the add-friends flow as a two-step screen: first a source picker where the player taps one
 * of their social accounts, then a checkbox list of that account's friends. Each update drives
 * whichever step is current. The first time the picker reports a SocialType other than None, it
 * creates the friends sub-screen, moves to it and relays the layout so the new screen gets
 * positioned. Both steps report a back press through the returned flag, which the caller acts on.
 */
using Spring.Comms;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.PalmPilot.AddFriendsFromSocial
{
	class AddFriendsManager
	{
		private DesertIslandFishing.PalmPilot.AddFriendsFromSocial.SourcePicker.SourcePickerManager sourcepickermanager;
		private enum ThisSCreenState
		{
			ShowingAccountSelect,
			ShowingFriendsListForAdding
		}
		private ThisSCreenState currentscreen;
		private DesertIslandFishing.PalmPilot.AddFriendsFromSocial.FriendAdder.AddFriendsSub addfriendsmanager;

		private DesertIslandFishing.PalmPilot.Friends.DisplayName.NotSignedInMesage notsgnedin;

		/// <summary>
		/// Starts on the account-select step because that is the enum's default; the sub-screen is
		/// still null here, so only the picker is laid out.
		/// </summary>
		public AddFriendsManager(Player player)
		{
			sourcepickermanager = new AddFriendsFromSocial.SourcePicker.SourcePickerManager(player);
			SetPositionsOnRotate();
		}
		public bool UpdateAddFriendsManager(float DeltaTime, Player player,Vector2 MainOffset)
		{
			bool GoBack = false;
			if (currentscreen == ThisSCreenState.ShowingAccountSelect)
			{
				SocialType sourcetype = sourcepickermanager.UpdateSourcePickerManager(DeltaTime, MainOffset, player, out GoBack);
				if (sourcetype != SocialType.None)
				{
					currentscreen = ThisSCreenState.ShowingFriendsListForAdding;
					addfriendsmanager = new AddFriendsFromSocial.FriendAdder.AddFriendsSub(sourcetype, player);
					SetPositionsOnRotate();
				}
			}
			// This is a separate if, not an else, so a freshly created sub-screen also updates in
			// the same frame and its exit flag replaces the picker's.
			if (currentscreen == ThisSCreenState.ShowingFriendsListForAdding)
			{
				addfriendsmanager.UpdateAddFriendsManager(DeltaTime, player, MainOffset, out GoBack);
			}
			return GoBack;
		}
		public void DrawAddFriendsManager(Vector2 MainOffset)
		{
			if (currentscreen == ThisSCreenState.ShowingAccountSelect)
			{
				sourcepickermanager.DrawSourcePickerManager(MainOffset);
			}
			if (currentscreen == ThisSCreenState.ShowingFriendsListForAdding)
			{
				addfriendsmanager.DrawAddFriendsManager(MainOffset);
			}
		}
		public void SetPositionsOnRotate()
		{
			if (sourcepickermanager != null)
			{
				sourcepickermanager.SetPositionsOnRotate();
			}
			if (addfriendsmanager != null)
			{
				addfriendsmanager.SetPositionsOnRotate();
			}
		}
	}
}
