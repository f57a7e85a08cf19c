/*
 * Holds one local player's game state and ties its parts together. The constructor builds each
 * subsystem, UpdateGamePlayer drives them every frame, and save and load move them through a
 * versioned SEngine writer and reader. Saving writes the current version number under "v" and then
 * every block from SaveV1 to SaveV15 in a fixed order. Loading reads that number back and runs
 * only the LoadV blocks that the saved version already had. The collection is created only by
 * InitialzePlayerOnNotLoading or by a load, so one of them must run before the first save. Global
 * flags can block saves except cloud saves, and loading a cloud-save string stops social updates
 * for this player.
 */
using System;
using SEngine.Player;
using Microsoft.Xna.Framework;
using DesertIslandFishing.PlayerDir;
using SEngine;
using DesertIslandFishing.CatchOfTheDay.Srvr;
using DesertIslandFishing.Rods;
using DesertIslandFishing.Post_Data;

using DesertIslandFishing.PlayerDir.CustomizationStatus;

using DesertIslandFishing.Heroes;

using DesertIslandFishing.PlayerDir.AquariumState;

namespace DesertIslandFishing
{
    class Player
    {
     
         internal static bool HasCompletedPlayerCreationAndLoad;
 

         /// <summary>
         /// Base name of the save file. The writer and the loader both use it, LoadThisPlayer
         /// derives the backup name from it, and the social manager is given it too.
         /// </summary>
         internal static string FileNameForSave = "SpringFishSave";

        public SEngine.Player.Player player;

        /// <summary>
        /// Zero-based slot, mapped to gamepads One to Four for values 0 to 3. Slot 0 is the only
        /// one given keyboard input.
        /// </summary>
        public int PlayerIndex;
        private bool HasKeyboard;



        public InputMap inputmap;
        public HeroContainer herocontainer;
        public Collection collection;
        public LiveStats livestats;
        public Stats stats;
        public Inventory inventory;
        public BrasaVel.SocialManagerMain socialmanager;
        public FishData fishdata;
        public Trades trades;
        public StoredPlayList playlist;
        public ExclaimStatus exlaims;
        public PlayerAchievements playerachievements;
        public TP tp;

        /// <summary>
        /// Gamepad that InputMap reads. It is set from the slot in the constructor and stays at its
        /// default, PlayerIndex.One, for any slot outside 0 to 3.
        /// </summary>
        Microsoft.Xna.Framework.PlayerIndex Pad_playerIndex;


        public int DaysSinceBuyingAMonkey = 0;
        public COD_Status codstatus;

        /// <summary>
        /// Set when the day's event changes, so event views are rebuilt.
        /// </summary>
        public static bool RefreshEventsNow = false;
        public EventsHistory eventshistory = new EventsHistory();

        /// <summary>
        /// Queues a request for the server's current events; the answer lands on the user's events.
        /// </summary>
        public void GetEventsFromServer()
        {
            BrasaVel.ServerQuery.ServerQueryManager.GetEvents();
        }

        /// <summary>
        /// Coins for yesterday's rank in the daily event: the top ten are paid.
        /// </summary>
        public int GetwinnersIslandGold(int Rank)
        {
            if (Rank == 1) { return 5000; }
            if (Rank <= 3) { return 2000; }
            if (Rank <= 10) { return 1000; }
            return 0;
        }

        /// <summary>
        /// Winners Island tickets for yesterday's rank; every entry gets some.
        /// </summary>
        public int GetwinnersIslandTkys(int Rank)
        {
            // Uses the same bands as the gold payout: 50, 25 and 10, then 5 for rank 11 and
            // beyond. A rank of 0 or less lands in the 25 band.
            if (Rank == 1) { return 50; }
            if (Rank <= 3) { return 25; }
            if (Rank <= 10) { return 10; }
            return 5;
        }

        /// <summary>
        /// Set only by LoadThisPlayerFromCloudSave and never cleared in this class. While it is
        /// true, UpdateGamePlayer skips the social manager's update.
        /// </summary>
        bool BlockSoccialUpdates;
        public AquariumStatus aquariumstatus;


        public IslandCustomization islandCustomization;
        PBox pbox;
        
        internal static float LeftHandedMultiplier = 1;

        /// <summary>
        /// Game version this player started on. The constructor sets the running version, and
        /// LoadV13 replaces it with the saved value for saves of version 13 or later.
        /// </summary>
        private int FirstVersionPlayed;
        

      
        public InApP iapuserContainer;


        /// <summary>
        /// Saved under key "i" only from version 15 on. LoadPlayer resets it to false first, so
        /// older saves do not keep a previous value.
        /// </summary>
        public bool Dr_One = false;

     
       public Player(int _PlayerIndex,TaldeVan.TaldeVanManager taldevanmanager)
       {


           FirstVersionPlayed = Game1.VersionNumber;

           exlaims = new ExclaimStatus();
           inventory = new Inventory();
           trades = new Trades();
           this.player = new SEngine.Player.Player(_PlayerIndex, true,true);
           this.PlayerIndex = _PlayerIndex;
           pbox = new PBox();
           iapuserContainer = new InApP();

           // Maps the slot to XNA's gamepad enum. Any other value leaves the field at
           // PlayerIndex.One.
           switch(_PlayerIndex)
           {
               case 0:
                   this.Pad_playerIndex = Microsoft.Xna.Framework.PlayerIndex.One;
                   break;
               case 1:
                   this.Pad_playerIndex = Microsoft.Xna.Framework.PlayerIndex.Two;
                   break;
               case 2:
                   this.Pad_playerIndex = Microsoft.Xna.Framework.PlayerIndex.Three;
                   break;
               case 3:
                   this.Pad_playerIndex = Microsoft.Xna.Framework.PlayerIndex.Four;
                   break;
           }

           if (PlayerIndex == 0)
           {
               this.HasKeyboard = true;
           }
          
           this.inputmap = new InputMap(_PlayerIndex, Pad_playerIndex);
           this.herocontainer = new HeroContainer();
           this.tp = new TP();
           this.stats = new Stats();
           // With the shop always open, the shop tutorial is marked done at creation. LoadPlayer
           // applies the same rule again after reading the saved stats.
           if (FlagSettings.ShiftShopToAlwaysOpen)
           {
               stats.SetTutorialComplete(Tutorials.TutorialType.OpenShop);
           }
           
           // livestats must exist before the next two calls. Purchases are set up through
           // livestats.sda with this player, and bait is set up from livestats.
           this.livestats = new LiveStats(taldevanmanager);

           


           livestats.sda.SetUpAVailablePurchases(this);
           

           inventory.SetUpBaitOnLOad(livestats);

           this.aquariumstatus = new AquariumStatus();

           

           // The social manager is created, then initialised, then has achievements set up on it,
           // and only after that is PlayerAchievements constructed.
           this.socialmanager = new BrasaVel.SocialManagerMain(true, Spring.Comms.SocialType.DIF_UID,true, FileNameForSave);
           DesertIslandFishing.PlayerDir.Achievements.InitializeSocials.InitializeSocialManager(this.socialmanager);
           PlayerAchievements.SetUpAchievements(socialmanager);
           playerachievements = new PlayerAchievements();
          

           this.playlist = new StoredPlayList();
           this.islandCustomization = new IslandCustomization();

           this.codstatus = new COD_Status();

           

       }

       /// <summary>
       /// Runs each frame in a fixed order: inventory and engine player, a save if the purchase
       /// manager or the user asked for one, then input. After that comes the social update unless
       /// it is blocked, a second save check, and finally the COD_Status and PBox updates, which
       /// both receive this player.
       /// </summary>
       public void UpdateGamePlayer(float DeltaTime,TaldeVan.TaldeVanManager iapmanager)
       {
           this.inventory.UpdateInventory();
           this.player.UpdatePlayer(DeltaTime);


           // Either request triggers one save. Both are then cleared so the next frame does not
           // save again.
           if (iapmanager.GetWaitingToSave() || socialmanager.GetUser().ThisUserWantsToSave)
           {
               SaveThisPlayer(false, false, false);
               iapmanager.SetWaitingToSave(false);
               socialmanager.GetUser().ThisUserWantsToSave = false;
           }
            this.inputmap.UpdateInputMap(player.genericinput, DeltaTime,HasKeyboard);
           
           
               if (!BlockSoccialUpdates)
               {

                   socialmanager.UpdateSocialManager();
               }


           


           // Checked again after the social update, so a save request that is set by then is
           // handled in this frame rather than the next.
           if (socialmanager.GetUser().GetThisUserWantsToSave())
           {
               socialmanager.GetUser().SetThisUserWantsToSave(false);
               this.SaveThisPlayer();
           }


           codstatus.UpdateCOD_Status(this);
           this.pbox.UpdatePBox(this.socialmanager,this);

       }

       

       public void ClearAllInput()
       {
           this.inputmap.ClearAllInput(this);
          
       }
      
       /// <summary>
       /// Looks up the selected hero and hands it to GetLineLength, which defers to the hero
       /// container.
       /// </summary>
       public int GetLineLenthForCurrentHero(bool QuickGet,Player player)
        {
            Hero_Or_FriendName l = this.herocontainer.GetSelectedHero();

            return GetLineLength(l, QuickGet,player);
        }

       public int GetStartingLineDepthCurrentHero()
       {
           // The selected hero, cast to int, indexes inventory.rodinfo. That entry gives the rod
           // index for the hero, and the rod index picks the RodData.rod_entries entry whose
           // starting depth is returned.
           var rodno = this.inventory.rodinfo[(int)this.herocontainer.GetCurentlySelectedHero()].GsetRodIndexForThisHero(herocontainer.GetSelectedHero());
         

           return  RodData.rod_entries[rodno].GetStartingDepth();
       }
       
       public int GetLineLength(Hero_Or_FriendName herotype,bool QuickGet,Player player)
       {
           return this.herocontainer.GetLineLength(herotype, QuickGet, player);

       }


        
       /// <summary>
       /// Setup for a player with no save. It builds and fills the collection that a save needs,
       /// refreshes purchases and exclamations, adds a DIF_UID social pair carrying a fresh GUID,
       /// and starts the TRC helper with the chosen language.
       /// </summary>
       public void InitialzePlayerOnNotLoading(DesertIslandFishing.FishData fishdata)
       {
           this.collection = new Collection();
           this.collection.InitializeCollection(fishdata);
           




           this.livestats.sda.SetUpAVailablePurchases(this);
           exlaims.FullScrubExlaimList(this);



           this.socialmanager.GetUser().AddSocialType(Spring.Comms.SocialType.DIF_UID, "", Guid.NewGuid().ToString(), "", false);

           TRC_Helper.TRC_Main.InitializeTRC_Helper(Game1.WHitePixelRect, this.stats.GetLanguage());
       }


       /// <summary>
       /// Returns the save data as a string only when GetAsString is true and writing is allowed.
       /// In every other case it returns null, either after writing the file or after doing
       /// nothing.
       /// </summary>
       public string SaveThisPlayer(bool GetAsString=false,bool forceDayChange=false,bool IsCloudSave=false)
       {
           bool WriteData = false;
           // Writing goes ahead only when neither the game-wide block nor the account-conflict
           // block is set. A cloud save writes regardless.
           if (!GameFlags.BlockSave && !BrasaVel.SocialManagerMain.BlockSaveGameDuringAccountConflict)
           {
               WriteData = true;
           }

           if (IsCloudSave) //cloud saves override account conflict blocking
           {
               WriteData = true;
                
           }

            if (WriteData)
            {
                bool UseBackup = true;
                SEngine.Writer writer = new Writer(FileNameForSave,UseBackup);
                // The version is written first because LoadPlayer reads it first to choose which
                // blocks follow. The blocks come in the order the loader reads them, and there are
                // no V4, V10, V11 or V12 blocks, matching the gaps in LoadPlayer.
                writer.WriteInt("v", Game1.VersionNumber);

                SaveV1(writer,forceDayChange);
                this.SaveV2(writer);
                this.SaveV3(writer);
                this.SaveV5(writer);
                this.SaveV6(writer);
                this.SaveV7(writer);
                this.SaveV8(writer);
                this.SaveV9(writer);
                this.SaveV13(writer);
                this.SaveV14(writer);
                this.SaveV15(writer);

                if (GetAsString)
                {
                    // The size argument is 1024 * 1024 * 1 = 1,048,576.
                    return writer.PrepareAndGetDataToWrite(1024 * 1024 * 1);

                }
                else
                {


                    bool l;
                    // The file is closed with the UID of the platform's best social pair, or with
                    // "_NA_" when the user has no such pair.
                    BrasaVel.SocialPair SoicalUserMAin = socialmanager.GetUser().GetThisSocialPair(BrasaVel.SocialManagerMain.GetBestSocialTypeForThisPlatform(), out l);

                    string SocialIdentifier = "_NA_";
                    if (l)
                    {
                        SocialIdentifier = SoicalUserMAin.UID;
                    }
                    
                    
                    writer.Close(SocialIdentifier,false);
                    
                }
            }
            
           return null;
           
       }

       

       /// <summary>
       /// Parses a save string and loads it as a comparison load. Afterwards this player's social
       /// manager stops updating, because BlockSoccialUpdates is not reset in this class.
       /// </summary>
       public void LoadThisPlayerFromCloudSave(string SaveSTring,bool IsTempCloudUser)
       {
           SEngine.Reader reader = new SEngine.Reader();
           reader.FromString(SaveSTring);

           LoadPlayer(reader, true,IsTempCloudUser);

           BlockSoccialUpdates = true;
       }

       
       /// <summary>
       /// Looks for the main save file, then the backup, and returns true if either exists. The
       /// reader is built from whichever name was chosen last, so with no file at all it gets the
       /// backup name. Purchases, rod texture and the TRC helper are set up only for a non-cloud
       /// load; the scrub and the TRC setup at the end run for both.
       /// </summary>
       public bool LoadThisPlayer(FishData fishdata,Microsoft.Xna.Framework.Content.ContentManager contentmanager, bool IsFromCloudSave=false)
       {
           bool toret = false;

           string filename = Player.FileNameForSave;
           if (SEngine.Reader.DoesFileExist(filename))
           {
               toret = true;

           }
           else
           {
               filename = SEngine.Reader.GetBackupFileName(Player.FileNameForSave);
               if (SEngine.Reader.DoesFileExist(filename))
               {
                   toret = true;
               }
                   
           }

           bool UseBackup = true;
           SEngine.Reader reader = new Reader(filename,UseBackup);


           LoadPlayer(reader, false, IsFromCloudSave);


            if (!IsFromCloudSave)
            {
                this.livestats.sda.SetUpAVailablePurchases(this);
                Heroes.Rod.SetRodTexture((RodType)this.inventory.rodinfo[(int)this.herocontainer.GetCurentlySelectedHero()].GetCurrentHerosRodIndex(this), contentmanager);
                TRC_Helper.TRC_Main.InitializeTRC_Helper(Game1.WHitePixelRect, this.stats.GetLanguage());
            }
            
           
           this.livestats.sda.ScrubSDta(this);
           TRC_Helper.TRC_Main.InitializeTRC_Helper(Game1.WHitePixelRect, this.stats.GetLanguage());
           return toret;
       }



       /// <summary>
       /// Reads the version stored under "v", then each block that version contains, in the order
       /// SaveThisPlayer writes them. For example, a version 7 save runs LoadV1, V2, V3, V5, V6 and
       /// V7 and stops. A version 3 or 4 save gets a new AquariumStatus instead of LoadV5.
       /// </summary>
       private void LoadPlayer(SEngine.Reader reader,bool IsCloudSaveComparrisonLoad,bool IsFromCloudSave)
       {
           // Reset so that saves older than version 15, which lack this flag, load it as false.
           Dr_One = false;
           int VersionNumberForSave = 0;
           reader.ReadInt("v", ref VersionNumberForSave);


           this.LoadV1(reader, this.fishdata, VersionNumberForSave, IsCloudSaveComparrisonLoad);

           if (VersionNumberForSave > 1)
               this.LoadV2(reader);
           if (VersionNumberForSave > 2)
               this.LoadV3(reader);
           if (VersionNumberForSave > 4)
               this.LoadV5(reader);
           else
               aquariumstatus = new AquariumStatus();
           if (VersionNumberForSave > 5)
               this.LoadV6(reader);
           if (VersionNumberForSave > 6)
               this.LoadV7(reader, VersionNumberForSave);
           if (VersionNumberForSave > 7)
               this.LoadV8(reader);
           if (VersionNumberForSave > 8)
               this.LoadV9(reader);
           if (VersionNumberForSave > 12)
               this.LoadV13(reader);
           if (VersionNumberForSave > 13)
               this.LoadV14(reader);
           if (VersionNumberForSave > 14)
               LoadV15(reader);

           // For saves before version 9, any existing Facebook and DIF_UID pairs are marked as
           // registered with the server. A save is then requested, so UpdateGamePlayer writes the
           // data back in the current format.
           if (VersionNumberForSave < 9)
           {
               BrasaVel.UserData user = this.socialmanager.GetUser();

               bool l;
               var FBpair = user.GetThisSocialPair(Spring.Comms.SocialType.Facebook,out l);

               
               if (l)
               {
                   FBpair.RegisteredWithServer = true;
               }

               var Ape_Pair = user.GetThisSocialPair(Spring.Comms.SocialType.DIF_UID, out l);
              
               if (l)
               {
                   Ape_Pair.RegisteredWithServer = true;
               }

               user.SetThisUserWantsToSave(true);

           }

           if (FlagSettings.ShiftShopToAlwaysOpen)
           {
               if (!stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.OpenShop))
               {
                   stats.SetTutorialComplete(Tutorials.TutorialType.OpenShop);
               }
           }

           // Flags, exclamations, achievements and music volume are applied only for loads that
           // are not cloud saves. Saves older than version 12 also turn on
           // ScrebTradesForAccessability.
           if (!IsFromCloudSave)
           {
               DesertIslandFishing.GameFlags.SetFlagsOnLoadingPlayer(this);
               exlaims.FullScrubExlaimList(this);
               this.playerachievements.ScrubAchievements(this);
               Microsoft.Xna.Framework.Media.MediaPlayer.Volume = Audio.MusicManager.MusicVol;


               if (VersionNumberForSave < 12)
               {
                   GameFlags.ScrebTradesForAccessability = true;
               }
           }
       }

        
       /// <summary>
       /// First block, present in every save: music volume, then each subsystem, then the game
       /// clock. forceDayChange is passed only to tp.
       /// </summary>
       private void SaveV1(SEngine.Writer writer,bool forceDayChange=false)
       {
            
           // This float shares the key "v" with the version int written just before it.
           writer.WriteFloat("v", Audio.MusicManager.MusicVol);


           this.collection.SaveCollection(writer);
           this.inventory.SaveInventory(writer);
           this.stats.SaveStats(writer);
           this.herocontainer.SaveHeroContainer(writer,this);
           this.playlist.SavePlayList(writer);
           this.exlaims.SaveExclaimStatus(writer);
           this.socialmanager.SaveSocialManager(writer);
           this.trades.SaveTrades(writer);
           this.tp.SaveTP(writer, forceDayChange);
           Game1.timemanager.SaveTime(writer);
           

           
       }

       
       private void SaveV2(SEngine.Writer writer)
       {
           
           this.trades.SaveTradesV2(writer);
          
       }

       
       private void SaveV3(SEngine.Writer writer)
       {
           this.stats.SaveStatsV3(writer);
       }

       
       /// <summary>
       /// Aquarium data shares this block with the V5 stats, so when the block is absent the loader
       /// creates a new AquariumStatus instead.
       /// </summary>
       private void SaveV5(SEngine.Writer writer)
       {
           this.stats.SaveStatsV5(writer);

           this.aquariumstatus.SaveAquariumStatus(writer);
       }

       
       private void SaveV6(SEngine.Writer writer)
       {
           
           this.collection.SaveCollectionV6(writer);

           this.stats.SaveStatsV6(writer);
       }

       
       private void SaveV7(SEngine.Writer writer)
       {

           this.trades.SaveTradesV7(writer);
           this.herocontainer.SaveV7(writer);
       }

       
       private void SaveV8(SEngine.Writer writer)
       {
           this.codstatus.SaveCOD_Status(writer);
       }


       
       private void SaveV9(SEngine.Writer writer)
       {
           this.islandCustomization.SaveIslandCustomization(writer);
       }

       
       private void SaveV13(SEngine.Writer writer)
       {
           // Key "s" must match the one LoadV13 reads.
           writer.WriteInt("s",FirstVersionPlayed);
       }


       
       private void SaveV14(Writer writer)
       {
           this.iapuserContainer.SaveInApP(writer);
       }

       
       /// <summary>
       /// Mirrors SaveV1 in the same order. The inventory and stats loaders are also given the
       /// save's version number.
       /// </summary>
       private void LoadV1(SEngine.Reader reader, FishData fishdata, int VersionNumberForLoad,bool IsCloudSaveComparrisonLoad)
       {

           // The saved music volume goes straight into the static MusicVol and is applied to XNA's
           // MediaPlayer at once.
           reader.ReadFloat("v", ref Audio.MusicManager.MusicVol);
           Microsoft.Xna.Framework.Media.MediaPlayer.Volume = Audio.MusicManager.MusicVol;

           // The collection is created fresh here, as InitialzePlayerOnNotLoading does for a new
           // player.
           this.collection = new Collection();
           this.collection.LoadCollection(reader, fishdata);
           this.inventory.LoadInventory(reader, VersionNumberForLoad);
           this.stats.LoadStats(reader, VersionNumberForLoad);
           this.herocontainer.LoadHeroContainer(reader);
           this.playlist.LoadPlayList(reader);
           this.exlaims.LoadExclaimStatus(reader);
           this.socialmanager.LoadSocialManager(reader, IsCloudSaveComparrisonLoad);
           this.trades.LoadTrades(reader);
           this.tp.LoadTP(reader);

           // The saved clock is loaded into a separate DateTimeManager and merged into the game's
           // shared clock rather than replacing it.
           SEngine.Time.DateTimeManager timemanagerforloadedplayer = new SEngine.Time.DateTimeManager();
           timemanagerforloadedplayer.LoadTime(reader);

           Game1.timemanager.MergeDateTimeManagersForMultiplePlayers(timemanagerforloadedplayer);
       }

       
       private void LoadV2(SEngine.Reader reader)
       {
           
           this.trades.LoadTradesV2(reader);
          
       }

       
       private void LoadV3(SEngine.Reader reader)
       {
           this.stats.LoadStatsV3(reader);
       }

       
       private void LoadV5(SEngine.Reader reader)
       {
           this.stats.LoadStatsV5(reader);
           this.aquariumstatus.LoadAquariumStatus(reader);
       }

       
       private void LoadV6(SEngine.Reader reader)
       {
           
           this.collection.LoadCollectionV6(reader);
           

           this.stats.LoadStatsV6(reader);
       }

       
       /// <summary>
       /// Trades are given the save version as well; the hero container's V7 data is read without
       /// it.
       /// </summary>
       private void LoadV7(SEngine.Reader reader,int VersionNumberForLoad)
       {

           this.trades.LoadTradesV7(reader, VersionNumberForLoad);
           this.herocontainer.LoadV7(reader);
       }

       
       private void LoadV8(SEngine.Reader reader)
       {
           this.codstatus.LoadCOD_Status(reader);
       }


       
       private void LoadV9(SEngine.Reader reader)
       {
           this.islandCustomization.LoadIslandCustomization(reader);
       }

       
       private void LoadV13(SEngine.Reader reader)
       {

           reader.ReadInt("s",ref FirstVersionPlayed);
       }



       
       private void LoadV14(SEngine.Reader reader)
       {
           this.iapuserContainer.LoadInApP(reader);
       }

       /// <summary>
       /// Key "i" matches SaveV15. It is read only when the save's version is above 14.
       /// </summary>
       public void LoadV15(SEngine.Reader reader)
       {
           reader.ReadBool("i", ref Dr_One);
       }

       public void SaveV15(SEngine.Writer writer)
       {
           writer.WriteBool("i", Dr_One);
       }
    }
}
