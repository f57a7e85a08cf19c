/*
 * Builds the friends column on the hero screen. It holds one FriendEntry created with (true, 0),
 * followed by one entry for each name the player's hero container returns for the selected hero.
 * Each frame, every entry is updated and drawn at the caller's offset plus the current drag
 * offset. The name of an entry that reports a press is returned. SetPositionsOnRotate lays the
 * entries out and adds a spring drag zone only when the last entry sits low enough to need
 * scrolling.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Post_Data;
using SEngine.DragHandlers;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.HeroSelection.FriendsList
{
    class FriendsListManager
    {
        public List<FriendEntry> friendbuttons;
        Vector2 PositionOfTopEntry;
        private SpringDrag_ZoneManager springdragzone;
        bool UsingSpringZone;

        /// <summary>
        /// Vertical scroll from the spring zone. It is added to every entry's position and reset to
        /// zero on each relayout.
        /// </summary>
        public Vector2 CurrentOffsetFromDragging;

        public List<Hero_Or_FriendName> friendsUnlocked;
        public FriendsListManager(Player player)
        {
            friendsUnlocked = new List<Hero_Or_FriendName>();
            List<Hero_Or_FriendName> awnsers = player.herocontainer.GetFakeFriendsList(player.herocontainer.GetSelectedHero());

            friendbuttons = new List<FriendEntry>();
            // The first slot uses the (true, 0) constructor, so the friend entries are numbered
            // from 1 and their indices are one higher than in the returned list.
            friendbuttons.Add(new FriendEntry(true, 0));
            for (int i = 0; i < awnsers.Count; i++)
            {
                friendbuttons.Add(new FriendEntry(FakeFriends.GetName(awnsers[i]), i + 1, awnsers[i]));
            }

            if (FlagSettings.UsingController)
            {
                Hero_Or_FriendName curselected = player.herocontainer.GetSelectedHero();
                for(int i=0;i<friendbuttons.Count;i++)
                {
                    // With a controller, any entry whose name matches the currently selected hero
                    // starts out selected.
                    if (friendbuttons[i].friendname == curselected)
                    {
                        friendbuttons[i].Select(true);
                    }
                }
            }
        }
        public Hero_Or_FriendName UpdateFriendsListManager(Player player, float DeltaTime, Vector2 Offset)
        {
            Hero_Or_FriendName ReturnValue = Hero_Or_FriendName.None;
            for(int i=0;i<friendbuttons.Count;i++)
            {
                // If several entries report true in the same frame, the last one checked wins.
                if (friendbuttons[i].UpdateFriendEntry(PositionOfTopEntry + Offset + CurrentOffsetFromDragging, player, DeltaTime) == true)
                {
                    ReturnValue = friendbuttons[i].friendname;
                }

            }

            if (UsingSpringZone == true)
            {
                springdragzone.UpdateSpringDrag_ZoneManager(player.player.touchinput, 100);
                CurrentOffsetFromDragging = springdragzone.CurrentOffset;
            }
            return ReturnValue;
        }
        public void DrawFriendsListManager(Vector2 Offset)
        {
            for (int i = 0; i < friendbuttons.Count; i++)
            {
                friendbuttons[i].DrawFriendEntry(PositionOfTopEntry + Offset + CurrentOffsetFromDragging);
            }
        }
        public void SetPositionsOnRotate(float YBase, float BottomOfBanner)
        {
            for (int i = 0; i < friendbuttons.Count; i++)
            {
                friendbuttons[i].SetPositionsOnRotate(YBase);
            }

            // The drag is cleared so the list starts unscrolled after a relayout.
            CurrentOffsetFromDragging = Vector2.Zero;

            UsingSpringZone = false;
            // The list always holds at least the first entry, so Count - 1 is a valid index.
            // Example: if the last entry is at Y 900, Height is 900 - 630 = 270 and the list can
            // be dragged up by 270.
            if (friendbuttons[friendbuttons.Count - 1].vLocation.Y > 730)
            {
                float Height = friendbuttons[friendbuttons.Count - 1].vLocation.Y - 630;

                springdragzone = new SpringDrag_ZoneManager(-Height , new Vector2(MobileDeviceFrame.LeftSpace,BottomOfBanner), new Vector2(MobileDeviceFrame.WindowWidth * SceneData.GetWIdthForPixonaSkillsColumn(), 768),true);
                UsingSpringZone = true;
            }
         
        }

    }
}
