/*
 * Tracks which exclamation markers the UI shows, as flags in CurrentShortCuts, and which ones the
 * player has already acknowledged, in ShortCutsThatHaveBeenSeen; only the seen flags are written
 * to the save. The FullScrub methods rebuild flags from the player's collection, stats, trades,
 * coins and rod levels. The event methods (catches, started minigames, opened screens) set or
 * clear single flags. Most paths then re-derive index 13, the palm pilot marker, from indices 0
 * and 1. Index 0 is cleared only by opening the music player, which also marks it seen.
 */
using DesertIslandFishing.Post_Data;
namespace DesertIslandFishing.PlayerDir
{
    /// <summary>
    /// use this to store all of the short cut exclaims. minigames that have been unlocked. rod upgrades that are available
    /// </summary>
    class ExclaimStatus
    {
        /// <summary>
        /// Only allocates the arrays, all false: 22 current flags and 10 seen flags.
        /// LoadExclaimStatus fills the seen flags afterwards, and the current flags are not loaded.
        /// </summary>
        public ExclaimStatus()
        {
            //do not acess this variable outside of this class as it will bypass rules
            CurrentShortCuts = new bool[22];

            //do not acess this variable outside of this class as it will bypass rules
            ShortCutsThatHaveBeenSeen = new bool[10];
            
            //after constructor, populate with saved values
        }

        //interface to Player Data
        /// <summary>
        /// player has started a minigame
        /// </summary>
        public void StartedETFGame(Player player)
        {
            // Index 2 is the ET minigame marker. FullScrubGames sets it again if the player stats
            // do not yet list the ET game as started, so the stats must be updated before this
            // call.
            if (CurrentShortCuts[2])
            {
                CurrentShortCuts[2] = false;
                ShortCutsThatHaveBeenSeen[2] = true;
                FullScrubGames(player);
            }
        }
        public void StartedClickFGame(Player player)
        {
            // Same pattern for index 4 and the ClickFish minigame.
            if (CurrentShortCuts[4])
            {
                CurrentShortCuts[4] = false;
                ShortCutsThatHaveBeenSeen[4] = true;
                FullScrubGames(player);
            }
        }
        public void FullScrubExlaimList(Player player)
        {
            //do not call from update mainLoop
            CurrentShortCuts[13] = false; //show exlaim on palm pilot icon
            CurrentShortCuts[11] = false;//show exclaim on trade exchange
            CurrentShortCuts[16] = false;//show exclaim on trade exchange gear icon
            CurrentShortCuts[14] = false;//show exlaim on hero storage rod tools
            // After the four flags above are cleared, the scrubs rebuild them. Games run before
            // audio, so the palm pilot check at the end of FullScrubAudio sees both index 0 and
            // index 1. Index 14 stays false if the rod data is not loaded yet.
            FullScrubGames(player);
            FullScrubAudio(player);
            FullScrubTradeSets(player);
            FullScrubRodUpgrades(player);
        }
        public void JustCaughtSomethingCallBeforeAddingToInventory(Player player, int FishIndex, bool HasBeenSeen)
        {
            // The CD player marker, index 0, is raised on catching the CD player unless it was
            // seen before. HasBeenSeen false means a first catch, and only then can the app and
            // game markers be raised.
            if (FishIndex == GameFlags.CDPlayerIndex)//see shortcut 0
            {
                if (!ShortCutsThatHaveBeenSeen[0])
                    CurrentShortCuts[0] = true;
            }

            if (!HasBeenSeen)
            {
                ScrubAudioPlayer(FishIndex);
                ScrubGames(FishIndex, player);
            }

        }
        public void JustCaughtSomethingCallAfterAddingToInventory(Player player, int FishIndex)
        {
            // A held total of exactly 1 means the first copy was just added, so the trade check
            // runs only then. The call must follow the inventory update for the count to include
            // this catch.
            if (player.collection.collectionentries[FishIndex].GetCurrentTotalHeld(true) == 1)
            {
                FullScrubTradeSets(player);
            }
        }
        public void FullScrubTradeSets(Player player)
        {
            //there may be no saved data by definition
            CurrentShortCuts[11] = false;
            CurrentShortCuts[16] = false;

            // Indices 11 and 16 are cleared first and then set together, so they match after every
            // call.
            if (player.trades.HasTradesThatAreReadyToBeExchanged(player))
            {
                CurrentShortCuts[11] = true;
                CurrentShortCuts[16] = true;
            }
            

        }
        //utility functions that
        void ScrubAudioPlayer(int FishIndex)
        {
            // Catching the cassette tape, ET or ClickSim item raises index 1 and the palm pilot
            // marker directly, without re-deriving index 13.
            if (FishIndex == GameFlags.Music_CasstteTape_NWFOF||FishIndex==GameFlags.Game_ET
                ||FishIndex==GameFlags.Game_ClickSim)
            {
                CurrentShortCuts[1] = true;//app
                CurrentShortCuts[13] = true;//palm pilot
            }
        }
        void ScrubGames(int FishIndex, Player player)
        {
            // These markers are raised only once the CD player has been caught.
            if (player.collection.HasBeenCaughtAtLeastOnce(GameFlags.CDPlayerIndex))
            {
                if (FishIndex == GameFlags.Game_AquaLand ||
                FishIndex == GameFlags.Music_VinylRecord_SurfFeast ||
                FishIndex == GameFlags.Music_RainbowRecord_Collide ||
                FishIndex == GameFlags.Music_PinkRecord_Inhaler ||
                FishIndex == GameFlags.Music_CompactDisc_feast)
                {
                    CurrentShortCuts[0] = true;//app
                    CurrentShortCuts[13] = true;//palm pilot
                }


            }
        }
        public void FullScrubRodUpgrades(Player player)
        {
            // Rod data may not exist yet during start-up; returning here leaves index 14 as it
            // was.
            if (Rods.RodData.rod_entries == null)//intialization timing issue
                return;
            CurrentShortCuts[14] = false;
            int UserCoins = player.inventory.GetCoins(true);
            int hero = (int)player.herocontainer.GetCurentlySelectedHero();
            HeroData.RodStatus playerrod;
            bool Ismaxed;
            int lvl = player.herocontainer.GetLevelLevelForBarDisplay((Hero_Or_FriendName)hero, true);
            // Checks the first eight rods for the selected hero. A rod counts only if its required
            // level is strictly below the hero's level, so ReqLevel 5 at level 5 is skipped. With
            // 300 coins and a next upgrade costing 250 on a rod that is not maxed, index 14
            // becomes true; the loop never clears it.
            for (int i = 0; i < 8; i++)
            {
                if (Rods.RodData.rod_entries[i].ReqLevel < lvl)
                {
                    playerrod = player.inventory.rodinfo[hero].rods[i];

                    int CostOfUpgrade = Rods.RodData.GetCostForNextUpgrade(playerrod, out Ismaxed); 
                    if ((UserCoins >= CostOfUpgrade) && !Ismaxed)//ok!
                    {
                        CurrentShortCuts[14] = true;
                    }
                }
            }
        }
        void FullScrubGames(Player player)
        {
            // Index 1 is reset, then raised by each minigame that is unlocked (by a caught item or
            // a seen advert) but not yet started. Each such game also sets its own index: 3, 2, 4
            // or 18 to 21.
            CurrentShortCuts[1] = false;

            if (player.collection.collectionentries[GameFlags.Game_AquaLand].HasBeenCaughtAtLeastOnce() &&
                !player.stats.MiniGamesStarted[(int)MiniGameNames.OceanWater])
            {
                CurrentShortCuts[3] = true;
                CurrentShortCuts[1] = true;
            }
            if (player.collection.collectionentries[GameFlags.Game_ET].HasBeenCaughtAtLeastOnce() &&
                !player.stats.MiniGamesStarted[(int)MiniGameNames.ET])
            {
                CurrentShortCuts[2] = true;
                CurrentShortCuts[1] = true;
            }
            if (player.collection.collectionentries[GameFlags.Game_ClickSim].HasBeenCaughtAtLeastOnce() &&
                !player.stats.MiniGamesStarted[(int)MiniGameNames.ClickFish])
            {

                CurrentShortCuts[4] = true;
                CurrentShortCuts[1] = true;
            }
            if (player.stats.HasThisAdvertBeenSeen(FakeAdvertType.HiraganaPixelParty) &&
                !player.stats.MiniGamesStarted[(int)MiniGameNames.MatchStick])
            {
                CurrentShortCuts[18] = true;
                CurrentShortCuts[1] = true;
            }
            if (player.stats.HasThisAdvertBeenSeen(FakeAdvertType.CampaignClicker) &&
                !player.stats.MiniGamesStarted[(int)MiniGameNames.ZZZClick])
            {
                CurrentShortCuts[19] = true;
                CurrentShortCuts[1] = true;
            }
            if (player.stats.HasThisAdvertBeenSeen(FakeAdvertType.TinyDiceDungeon) &&
                !player.stats.MiniGamesStarted[(int)MiniGameNames.Dungeon])
            {
                CurrentShortCuts[20] = true;
                CurrentShortCuts[1] = true;
            }
            if (player.stats.HasThisAdvertBeenSeen(FakeAdvertType.TheLastVikings) &&
                !player.stats.MiniGamesStarted[(int)MiniGameNames.LastVikings])
            {
                CurrentShortCuts[21] = true;
                CurrentShortCuts[1] = true;
            }
            ShouldPalmPilotHaveExc();
        }

        void FullScrubAudio(Player player)
        {
            // Each caught record or tape whose seen flag (5 to 9) is still false raises its own
            // marker and index 0. Nothing here clears these markers.
            if (player.collection.collectionentries[GameFlags.Music_CasstteTape_NWFOF].HasBeenCaughtAtLeastOnce() &&
   ShortCutsThatHaveBeenSeen[5] == false)
            {
                CurrentShortCuts[0] = true;
                CurrentShortCuts[5] = true;
            }
            if (player.collection.collectionentries[GameFlags.Music_VinylRecord_SurfFeast].HasBeenCaughtAtLeastOnce() &&
 ShortCutsThatHaveBeenSeen[6] == false)
            {
                CurrentShortCuts[0] = true;
                CurrentShortCuts[6] = true;
            }
            if (player.collection.collectionentries[GameFlags.Music_RainbowRecord_Collide].HasBeenCaughtAtLeastOnce() &&
                ShortCutsThatHaveBeenSeen[7] == false)
            {
                CurrentShortCuts[0] = true;
                CurrentShortCuts[7] = true;
            }
            if (player.collection.collectionentries[GameFlags.Music_PinkRecord_Inhaler].HasBeenCaughtAtLeastOnce() &&
ShortCutsThatHaveBeenSeen[8] == false)
            {
                CurrentShortCuts[0] = true;
                CurrentShortCuts[8] = true;
            }
            if (player.collection.collectionentries[GameFlags.Music_CompactDisc_feast].HasBeenCaughtAtLeastOnce() &&
ShortCutsThatHaveBeenSeen[9] == false)
            {
                CurrentShortCuts[0] = true;
                CurrentShortCuts[9] = true;
            }
            ShouldPalmPilotHaveExc();
        }
        private void ShouldPalmPilotHaveExc()
        {
            // Index 13 is true when index 0 or index 1 is set, and false otherwise.
            if(CurrentShortCuts[0])
            {
                CurrentShortCuts[13] = true;
                return;
            }
            if (CurrentShortCuts[1])
            {
                CurrentShortCuts[13] = true;
                return;
            }
            CurrentShortCuts[13] = false;
        }
        public void OpenedMicroGameSCreen()
        {
            // Opening the micro-game screen acknowledges index 1; the individual game markers are
            // not cleared here.
            if (CurrentShortCuts[1])
            {
                ShortCutsThatHaveBeenSeen[1] = true;
                CurrentShortCuts[1] = false;
            }
            ShouldPalmPilotHaveExc();
        }
        public void OpenedMusicPlayer()
        {
            // Opening the music player acknowledges index 0, the only place where it is cleared.
            if (CurrentShortCuts[0])
            {
                ShortCutsThatHaveBeenSeen[0] = true;
                CurrentShortCuts[0] = false;
            }
            ShouldPalmPilotHaveExc();
        }
        //Save Persistant State Here
#region
        //do not acess these variables except in Constructor and SaveLoad... use interface functions
        public bool[] CurrentShortCuts;
        /// <summary>
        /// Only the seen flags are persisted; CurrentShortCuts is rebuilt while the game runs.
        /// </summary>
        public bool[] ShortCutsThatHaveBeenSeen;

        public void LoadExclaimStatus(SEngine.Reader reader)
        {
            // The stored count is read only to move past it. The loop reads as many flags as the
            // array holds, ten, so the save must contain at least that many.
            int getsize = 0;
            reader.ReadInt("i", ref getsize);
            for (int i = 0; i < ShortCutsThatHaveBeenSeen.Length; i++)
            {
                reader.ReadBool("i", ref ShortCutsThatHaveBeenSeen[i]);
            }
        }

        public void SaveExclaimStatus(SEngine.Writer writer)
        {
            // Writes the count, then one bool per seen flag, all under the key "i", in the order
            // LoadExclaimStatus reads them.
            writer.WriteInt("i",ShortCutsThatHaveBeenSeen.Length);
            for (int i = 0; i < ShortCutsThatHaveBeenSeen.Length; i++)
            {
                writer.WriteBool("i", ShortCutsThatHaveBeenSeen[i]);
            }
        }
#endregion
    }
}
