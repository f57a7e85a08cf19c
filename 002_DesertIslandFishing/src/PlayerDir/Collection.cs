/*
 * Keeps the player's fish collection as one CollectionEntry per fish in FishData, together with
 * set categories, inventory slot counts and a cap on how many of one species fit in a slot. A
 * catch comes in through LandedFish. That method checks for inventory room, notifies exclamations,
 * heroes and achievements, updates the fish's entry and rescrubs the fish's set when the species
 * is new. A trade removes one of each fish in a set. Inventory fullness counts the distinct
 * species held against free plus premium slots, and the result is cached in InventoryIsFull for
 * quick reads. InitializeCollection must run before any entry lookup; LoadCollection calls it
 * itself, while the V6 stream carries only multiplier counters and needs the entries already
 * built.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.PlayerDir.HeroData;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.Tutorials;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;


namespace DesertIslandFishing.PlayerDir
{
    class Collection
    {
        /// <summary>
        /// Set-completion tracking, rebuilt by InitializeCollection and rescrubbed after loads,
        /// first catches and trades.
        /// </summary>
        public CollectionCategoriesFound collectioncetegories;

        /// <summary>
        /// Number of premium slots bought. It starts at 0, rises by one per BuyInventorySlot and is
        /// added on top of NumberOfInventorySlots when counting capacity.
        /// </summary>
        private SEngine.Objects.NumberObfiscatorV1 TotalPreimiumSlotsPurchased;
        /// <summary>
        /// One entry per fish, indexed by the fish's THisFishIndex. It stays null until
        /// InitializeCollection runs, so every lookup below depends on that call having happened.
        /// </summary>
        public CollectionEntry[] collectionentries;
        /// <summary>
        /// Cap on how many of one species fit in a single slot; the constructor sets it to 25, the
        /// same value IsInventoryAbleToHoldThis uses as its fallback.
        /// </summary>
        private SEngine.Objects.NumberObfiscatorV1 MaxPerInventorySlot;

        public Collection()
        {
            TotalPreimiumSlotsPurchased = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            MaxPerInventorySlot = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            MaxPerInventorySlot.ForceSetNewValue(Game1.Rnd, 25);
            NumberOfInventorySlots = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            // The base slot count starts at the free starter amount, and premium purchases are
            // kept in their own counter rather than folded into this one.
            NumberOfInventorySlots.SetNewValue(FreeStarterInventorySlots);
        }

        

        //The Base value & inventory slots already unlocked as part of free list

        public const int FreeStarterInventorySlots = 10;

        /// <summary>
        /// Cached result of the last full count in IsPlayersInventoryFull. Only a non-quick call or
        /// LoadCollection refreshes it.
        /// </summary>
        private bool InventoryIsFull = false;
        private SEngine.Objects.NumberObfiscatorV1 NumberOfInventorySlots;

        /// <summary>
        /// Adds premium slots to the base count when asked. With 10 base slots and 3 bought, the
        /// result is 13 with IncludePremium and 10 without.
        /// </summary>
        public int GetTotalNumberOfInventorySlotsUnlocked(bool QuickGet, bool IncludePremium)
        {
            int Totalslots = NumberOfInventorySlots.SmartGetValue(QuickGet,FreeStarterInventorySlots);

            if (IncludePremium)
            {
                Totalslots += GetTotalNumberOfPremiumInventorySlotsPurchased(QuickGet);
            }

            return Totalslots;
            

        }

        /// <summary>
        /// True once the shortcut advert has been seen. Otherwise it is true if any of the three
        /// game entries (AquaLand, ET, ClickSim) has been caught at least once.
        /// </summary>
        public bool HasAnyGames(Player player)
        {
            if (player.stats.GetHasSeenAdvertForGameShortCut())//they have been advertised at least once for this feature, through the display
            {
                return true;
            }
            else
            {
                if (collectionentries[GameFlags.Game_AquaLand].HasBeenCaughtAtLeastOnce())
                {
                    return true;
                }

                if (collectionentries[GameFlags.Game_ET].HasBeenCaughtAtLeastOnce())
                {
                    return true;
                }

                if (collectionentries[GameFlags.Game_ClickSim].HasBeenCaughtAtLeastOnce())
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Counts caught species whose multiplier counter has dropped below 100, the value entries
        /// start at and go back to on ResetMultipliers. Uncaught species are never counted.
        /// </summary>
        public int GetFishWithReducedMultipliers()
        {
            int Cnt = 0;

            for (int i = 0; i < collectionentries.Length; i++)
            {
                if (collectionentries[i].HasBeenCaughtAtLeastOnce() ==true && collectionentries[i].MultiplierCatchesLeft.SmartGetValue(true,0)<100)
                {
                    Cnt++;
                }
            }

            return Cnt;
        }

        /// <summary>
        /// For an unlocked island, writes the caught percentage, the worst best-rank and the
        /// unlocked state into that island's status. The island's fish list comes from
        /// player.fishdata, and each fish's entry is looked up by THisFishIndex.
        /// </summary>
        public void SetCurrentPercentage(WorldRenderer.Island.IslandName island, Player player,bool IsUnlocked)
        {
            if (IsUnlocked == true)
            {
                int numberofpoints = 0;

                FishRank rank = FishRank.Unranked;

                // worstrank ends as the lowest numeric FishRank among caught fish. The first
                // caught fish seeds the value, so Unranked is never compared as a real rank.
                for (int i = 0; i < player.fishdata.fishbyisland[(int)island].fish.Count; i++)
                {
                    if (collectionentries[player.fishdata.fishbyisland[(int)island].fish[i].THisFishIndex].HasBeenCaughtAtLeastOnce() == true)
                    {
                        numberofpoints++;

                        if (rank == FishRank.Unranked)
                        {
                            rank = collectionentries[player.fishdata.fishbyisland[(int)island].fish[i].THisFishIndex].BestRank;
                        }
                        else
                        {
                            if ((int)collectionentries[player.fishdata.fishbyisland[(int)island].fish[i].THisFishIndex].BestRank < (int)rank)
                            {
                                rank = collectionentries[player.fishdata.fishbyisland[(int)island].fish[i].THisFishIndex].BestRank;
                            }
                        }
                    }
                }

                // The percent is truncated, not rounded: 3 caught out of 8 gives 37.5, which is
                // stored as 37.
                if (player.fishdata.fishbyisland[(int)island].fish.Count > 0)
                {
                    float percent = 100.0F * ((float)numberofpoints / (float)(player.fishdata.fishbyisland[(int)island].fish.Count));
                    player.livestats.IslandStatuses[(int)island].Percent = (int)percent;
                }
                else
                {
                    // An island with no listed fish counts as fully complete.
                    player.livestats.IslandStatuses[(int)island].Percent = 100;
                }

                player.livestats.IslandStatuses[(int)island].worstrank = rank;
                player.livestats.IslandStatuses[(int)island].IsLocked = false;
            }
            else
            {
                // Locking sets only IsLocked, so any Percent and worstrank from an earlier call
                // stay in place.
                player.livestats.IslandStatuses[(int)island].IsLocked = true;
            }
        }
        
        public int GetTotalNumberOfPremiumInventorySlotsPurchased(bool QuickGet)
        {
            return TotalPreimiumSlotsPurchased.SmartGetValue(QuickGet, 0);
        }

        public void ResetMultipliers()
        {
            for (int i = 0; i < collectionentries.Length; i++)
            {
                collectionentries[i].ResetMultipliers();
            }
        }


        /// <summary>
        /// Adds one premium slot. The cached InventoryIsFull is not refreshed here, so callers that
        /// need it current must call IsPlayersInventoryFull(false).
        /// </summary>
        public void BuyInventorySlot()
        {
            int TotalPrem = TotalPreimiumSlotsPurchased.SmartGetValue(false,0);

            TotalPreimiumSlotsPurchased.ForceSetNewValue(Game1.Rnd, TotalPrem + 1);
            
        }

        /// <summary>
        /// True for a species that has been caught but whose description has not yet been clicked.
        /// </summary>
        public bool IsWaitingToBeSeen(int Index)
        {
            if (collectionentries[Index].HasBeenCaughtAtLeastOnce() == true
                && collectionentries[Index].HasDescriptionBeenSeen() == false)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Scrubs every category from 0 to 113 by casting the loop counter to FishSetCategory.
        /// </summary>
        public void ScrubAllSubCategories(Player player)
        {
            for (int i = 0; i < 114; i++)
            {
                collectioncetegories.ScrubOneSet((FishSetCategory)i, player);
            }
        }
        /// <summary>
        /// A trade goes ahead only when one of every fish in the set is held. It removes one of
        /// each, records the trade and rescrubs the set, and returns false when not all were held
        /// or when any removal failed.
        /// </summary>
        public bool CompleteTrade(FishSetCategory fishset, Player player)
        {
            bool TradeMassivelySucceeded = false;

            if (IsHoldingAllFishFromThisSet(fishset, player) == true)
            {
                TradeMassivelySucceeded = true;
                for (int i = 0; i < player.fishdata.fishbyset[(int)fishset].fish.Count; i++)
                {
                    // A failed removal marks the trade as not fully succeeded, but the loop still
                    // removes the rest.
                    if (player.collection.RemoveOneFish(player.fishdata.fishbyset[(int)fishset].fish[i].THisFishIndex) == false)
                    {
                        TradeMassivelySucceeded = false;
                    }
                }



                // The trade is recorded whenever every fish was held at the start, even if a
                // removal reported false.
                player.trades.TradeWasCompleted(player, fishset, player.exlaims);
                collectioncetegories.ScrubOneSet(fishset, player);

            }
            return (TradeMassivelySucceeded);

        }

        /// <summary>
        /// A set with an empty fish list counts as fully held. The check reads each entry's held
        /// counter through GetIsCurrentlyHeld.
        /// </summary>
        public bool IsHoldingAllFishFromThisSet(FishSetCategory fishset, Player player)
        {

            bool HoldingAll = true;
            for (int i = 0; i < player.fishdata.fishbyset[(int)fishset].fish.Count; i++)
            {
                if (collectionentries[player.fishdata.fishbyset[(int)fishset].fish[i].THisFishIndex].GetIsCurrentlyHeld() == false)
                {
                    HoldingAll = false;
                }
            }

            return (HoldingAll);

        }

        public bool RemoveOneFish(int FishIndex)
        {
            return collectionentries[FishIndex].tryToRemoveOneFish();
        }

        /// <summary>
        /// Returns the per-slot cap, which is 25 unless a load replaced it.
        /// </summary>
        public int GetMaxCanHold()
        {
            return (MaxPerInventorySlot.GetUnvallidatedValue());
        }
        
        public void ViewDescription(int Index)
        {
            collectionentries[Index].JustClickedOnThisDescription();
        }

        /// <summary>
        /// With QuickGet the cached flag is returned without counting. Otherwise one slot is
        /// counted per entry with a held count above zero, and the result is stored in the cache.
        /// </summary>
        public bool IsPlayersInventoryFull(bool QuickGet)
        {
            if (QuickGet)
            {
                return InventoryIsFull;
            }

            int GoodAmountsHeld = 0;

            for (int i = 0; i < collectionentries.Length; i++)
            {
                if (collectionentries[i].CurrentlyHeld.GetUnvallidatedValue() > 0)
                {
                    GoodAmountsHeld++;
                }
            }

            // The inventory is full when the distinct species held reach the unlocked slots. For
            // example, with 10 base slots, 2 premium slots and 12 species held, it is full.
            if (
                GoodAmountsHeld >= GetTotalNumberOfInventorySlotsUnlocked(QuickGet,true))
            {
                InventoryIsFull = true;
            }
            else
            {
                InventoryIsFull = false;
            }

            return InventoryIsFull;
        }

        /// <summary>
        /// Fullness is always recounted here; QuickGet only affects the held-amount read. When
        /// there is free room, any fish fits.
        /// </summary>
        public bool IsInventoryAbleToHoldThis(Fish fish, bool QuickGet = false)
        {
            if (IsPlayersInventoryFull(false))
            {
                int Amount = HowManyOfTheseFIshAreHeld(fish, QuickGet);

                // When full, a fish still fits only onto an existing, unfilled stack. Holding 24
                // of it fits, holding 25 does not, and holding 0 does not because it would need a
                // new slot.
                if (Amount > 0 &&
                    Amount < MaxPerInventorySlot.SmartGetValue(true,25)) 
                {
                        return true;
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        public int HowManyOfTheseFIshAreHeld(int FishIndex, bool QuickGet)
        {
            // A negative index or an uninitialized collection yields 0 rather than an index error.
            if (FishIndex < 0 || collectionentries == null)
            {
                return 0;//error
            }
                return collectionentries[FishIndex].GetCurrentTotalHeld(QuickGet);
        }

        public int HowManyOfTheseFIshAreHeld(Fish fish, bool QuickGet)
        {
            // A null fish counts as zero held.
            if (fish == null)
            {
                return 0;
            }



            return collectionentries[fish.THisFishIndex].GetCurrentTotalHeld(QuickGet);
        }

        public bool HasBeenCaughtAtLeastOnce(int Index)
        {
            return collectionentries[Index].HasBeenCaughtAtLeastOnce();
        }
        public bool ShouldShowSpecialCaughtButNotHeld(int Index)
        {
            return collectionentries[Index].ShouldShowSpecialCaughtButNotHeld();
        }



        public bool HasBeenCaughtAtLeastOnce(Fish fish)
        {
            return collectionentries[fish.THisFishIndex].HasBeenCaughtAtLeastOnce();
        }

        #region Save load

        /// <summary>
        /// Replaces any existing entries with fresh ones, one per fish in fishdata. Categories are
        /// rebuilt from those empty entries, so every earlier collection state is discarded.
        /// </summary>
        public void InitializeCollection(FishData fishdata)
        {
            collectionentries = new CollectionEntry[fishdata.fish.Length];

            for (int i = 0; i < collectionentries.Length; i++)
            {
                collectionentries[i] = new CollectionEntry();
            }

            collectioncetegories = new CollectionCategoriesFound();

            collectioncetegories.ScrubMasterCategories(collectionentries, fishdata);
           
        }

        /// <summary>
        /// Returns true only when this species is caught for the first time and the inventory had
        /// room. CollectionJustCompleted reports whether that first catch completed the fish's set.
        /// </summary>
        public bool LandedFish(
            CatchCalculator.SpecialDrop specialdrop,
            Fish fish, out bool CollectionJustCompleted, Player player, out bool InventoryIsFull)
        {
            bool HasBeenFirstFound = false;
            CollectionJustCompleted = false;

            // This is the out parameter, which hides the field of the same name, so this method
            // never changes the cached fullness flag.
            InventoryIsFull = false;

            if (IsInventoryAbleToHoldThis(fish, true))
            {
                // This runs before the entry records the catch, so it sees the description-seen
                // flag and entry state as they were before this fish.
                player.exlaims.JustCaughtSomethingCallBeforeAddingToInventory(player,fish.THisFishIndex, collectionentries[fish.THisFishIndex].HasDescriptionBeenSeen());

                Post_Data.Hero_Or_FriendName hr = player.herocontainer.GetSelectedHero();

                player.herocontainer.LandedFish(hr);

                player.playerachievements.CheckAchievementsOnCatchFish(player);

                // The set is rescrubbed only on a species' first catch, since only a new species
                // can complete a set.
                HasBeenFirstFound = collectionentries[fish.THisFishIndex].LandedFish(fish.THisFishIndex);

                if (HasBeenFirstFound == true)
                {
                    CollectionJustCompleted = collectioncetegories.ScrubThisSet(fish.SetID, collectionentries);

                    if (CollectionJustCompleted == true)
                    {
                        player.exlaims.FullScrubTradeSets(player);
                    }
                }
            }
            else
            {
                // When there is no room, the entry records a sighting without adding to its caught
                // or held counts.
                collectionentries[fish.THisFishIndex].LandedFishCantHold();

                InventoryIsFull = true;

                return false;
            }

            return HasBeenFirstFound;
        }

        /// <summary>
        /// The write order defines the file format, and LoadCollection reads it back in the same
        /// order: three counters, the entry count under key v, each entry, then the categories.
        /// </summary>
        public void SaveCollection(SEngine.Writer writer)
        {
            TotalPreimiumSlotsPurchased.SaveObfiscator(writer);
            MaxPerInventorySlot.SaveObfiscator(writer);
            NumberOfInventorySlots.SaveObfiscator(writer);

            writer.WriteInt("v", collectionentries.Length);
            for (int i = 0; i < collectionentries.Length; i++)
            {
                collectionentries[i].SaveFishCollectionEntry(writer);
            }

            collectioncetegories.SaveCollectionCategoriesFound(writer);
        }

        public void LoadCollection(SEngine.Reader reader, FishData fishdata)
        {
            // Builds empty entries and categories sized from the current fish data before reading
            // into them.
            InitializeCollection(fishdata);

            TotalPreimiumSlotsPurchased.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            MaxPerInventorySlot.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            NumberOfInventorySlots.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            int Tlotal = 0;

            reader.ReadInt("v", ref Tlotal);

            // Reads as many entries as were saved. That count must not exceed the current fish
            // count, and any entries past it keep fresh defaults.
            for (int i = 0; i < Tlotal; i++)
            {
                 collectionentries[i].LoadFishCollectionEntry(reader);
            }

            collectioncetegories.LoadCollectionCategoriesFound(reader);
            // Master categories are recomputed from the loaded entries after the saved categories
            // are read.
            collectioncetegories.ScrubMasterCategories(collectionentries, fishdata);

            // Refreshes the cache with a full count so that quick reads are valid right after
            // loading.
            InventoryIsFull = IsPlayersInventoryFull(false);

           
        }


        /// <summary>
        /// Writes only the multiplier counters, after a count, as a stream separate from
        /// SaveCollection.
        /// </summary>
        public void SaveCollectionV6(SEngine.Writer writer)
        {
            writer.WriteInt("v", collectionentries.Length);
            for (int i = 0; i < collectionentries.Length; i++)
            {
                collectionentries[i].SaveV6(writer);
            }
        }
        
        /// <summary>
        /// Expects the entries to exist already from InitializeCollection or LoadCollection, and
        /// fills the first saved-count entries with multiplier values.
        /// </summary>
        public void LoadCollectionV6(SEngine.Reader reader)
        {
            int Tlotal = 0;

            reader.ReadInt("v", ref Tlotal);

            for (int i = 0; i < Tlotal; i++)
            {
                collectionentries[i].LoadV6(reader);
            }


        }


        #endregion



    }
}
