/*
 * Tracks a player's open trade sets, each a fish category to be collected in full, along with a
 * per-category history of completions and a running completion count. GetBaseTradeSets sorts every
 * category into catchable, threshold or giant pools. ScrubTrades uses those pools to re-tag the
 * open trades, work out how many of each kind the completion count allows, and top the list up
 * from the pools. TradeWasCompleted removes the finished trade, updates the history and count, and
 * calls ScrubTrades to refill. The load methods must run in order: LoadTrades, then LoadTradesV2,
 * then LoadTradesV7.
 */
using DesertIslandFishing.Utils.Analytics_Folder;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DesertIslandFishing.PlayerDir
{
    class Trades
    {
        /// <summary>
        /// Several methods swap in a new list instead of clearing this one, so a reference kept
        /// from an earlier call can go stale.
        /// </summary>
        public List<TradeItem> CurrentTrades;
        /// <summary>
        /// Indexed by (int)FishSetCategory, sized to FishSetCategory.Count so every category has an
        /// entry from construction on.
        /// </summary>
        TradeHistoryEntry[] SetsComplete;

        /// <summary>
        /// Changed by TradeWasCompleted and LoadTrades; tC is raised together with it and seeded
        /// from it when an old save is loaded.
        /// </summary>
        public int TotalTradesCompleted;

        /// <summary>
        /// Raised by one on each completed trade; for saves older than version 10 it is reset from
        /// TotalTradesCompleted on load.
        /// </summary>
        public SEngine.Objects.NumberObfiscatorV1 tC;
        public Trades()
        {
            tC = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            SetsComplete = new TradeHistoryEntry[(int)FishSetCategory.Count];
            for (int i = 0; i < SetsComplete.Length; i++)
            {
                SetsComplete[i] = new TradeHistoryEntry();
            }
            CurrentTrades = new List<TradeItem>();

        }
        /// <summary>
        /// Reads the history entry for the category; the cast value has to fall below
        /// FishSetCategory.Count to index the array.
        /// </summary>
        public int HowManyTimesHasTheSetBeenCompletes(FishSetCategory category)
        {
            return SetsComplete[(int)category].TimesCollected;
        }

        /// <summary>
        /// Linear scan that returns true as soon as any open trade is assigned to the character.
        /// </summary>
        public bool IsThisCharacterWithACtiveTrade(Post_Data.Hero_Or_FriendName character)
        {
            for (int i = 0; i < CurrentTrades.Count; i++)
            {
                if(CurrentTrades[i].GetHeroForTrade() == character)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The matching trades stay open and only lose their hero, which is set to None.
        /// </summary>
        public void StripThisHero(Post_Data.Hero_Or_FriendName thishero)
        {
            for (int i = 0; i < CurrentTrades.Count; i++)
            {
                if (CurrentTrades[i].GetHeroForTrade() == thishero)
                {
                    CurrentTrades[i].SetSpecialHeroForTrade(Post_Data.Hero_Or_FriendName.None);
                }
            }
        }

        /// <summary>
        /// Fish are matched by THisFishIndex against the fish of each open trade's set, and the
        /// method returns at the first match, so a fish in several sets reports only the earliest
        /// trade. For that set it gives the set size and the number of its fish held at least once;
        /// for example, a five-fish set with three held gives 5 and 3. With no match, every out
        /// value is reset to None or zero.
        /// </summary>
        public bool NeedsThisFish(Fish fish, Player player,out int TotalTradesInThisSet,out int TradesHeld,out FishSetCategory fishcat,out Post_Data.Hero_Or_FriendName herotrade){
            TradesHeld = 0;
            for (int i = 0; i < CurrentTrades.Count; i++)
            {
                for (int j = 0; j < player.fishdata.fishbyset[(int)CurrentTrades[i].FishCategory].fish.Count; j++)
                {
                    if(fish.THisFishIndex == player.fishdata.fishbyset[(int)CurrentTrades[i].FishCategory].fish[ j].THisFishIndex)
                    {
                        herotrade = CurrentTrades[i].GetHeroForTrade();
                        fishcat = CurrentTrades[i].FishCategory;
                        TotalTradesInThisSet = player.fishdata.fishbyset[(int)CurrentTrades[i].FishCategory].fish.Count;
                        for (int k = 0; k < player.fishdata.fishbyset[(int)CurrentTrades[i].FishCategory].fish.Count; k++)
                        {
                            if(player.collection.HowManyOfTheseFIshAreHeld(player.fishdata.fishbyset[(int)CurrentTrades[i].FishCategory].fish[k].THisFishIndex,true) > 0)
                            {
                                TradesHeld++;
                            }
                        }
                        return true;

                    }
                }
            }
            herotrade = Post_Data.Hero_Or_FriendName.None;
            fishcat = FishSetCategory.None;
             TotalTradesInThisSet = 0;
            TradesHeld = 0;
            return false;
        }
        public void ScrubOut( Post_Data.Hero_Or_FriendName heroname)
        {
            for (int i = 0; i < CurrentTrades.Count; i++)
            {
                if(CurrentTrades[i].GetHeroForTrade() == heroname)
                {
                    CurrentTrades[i].SetSpecialHeroForTrade(Post_Data.Hero_Or_FriendName.None);
                }
            }
        }
        /// <summary>
        /// Counts pairs in which a catchable category equals an open trade's category. When none
        /// match and more than two trades have been completed, the list is emptied and rebuilt by
        /// ScrubTrades. The first three completions are left alone because ScrubTrades hands out
        /// fixed trades for them.
        /// </summary>
        public void CheckTradesForAccessabiity( Player player)
        {

            List<TradeItem> Trades_CanCatch = new List<TradeItem>();
            List<TradeItem> Trades_Threshold = new List<TradeItem>();
            List<TradeItem> Trades_IsGiant = new List<TradeItem>();
            GetBaseTradeSets(ref Trades_CanCatch, ref Trades_Threshold, ref Trades_IsGiant, player);

            int TotalTradesMatching = 0;
            for (int i = 0; i < Trades_CanCatch.Count; i++)
            {
                for (int j = 0; j < CurrentTrades.Count; j++)
                {
                    if(Trades_CanCatch[i].FishCategory == CurrentTrades[j].FishCategory)
                    {
                        TotalTradesMatching++;
                    }
                }
            }
            if (TotalTradesMatching == 0 &&  TotalTradesCompleted > 2)
            {
                CurrentTrades = new List<TradeItem>();
                ScrubTrades(player, player.exlaims);
            }

        }
        /// <summary>
        /// Each category except CatchOfTheDay goes into at most one pool. A category that
        /// CheckCatch accepts counts as catchable; otherwise the threshold flag is checked before
        /// the giant flag; a category with neither is left out. Results are appended to whatever
        /// the lists already hold.
        /// </summary>
        void GetBaseTradeSets(ref List<TradeItem> Trades_CanCatch, ref List<TradeItem> Trades_Threshold, ref List<TradeItem> Trades_IsGiant, Player player)
        {
            bool IsThreshholdRequired;
            bool IsGiantThreshholdRequired;
            for (int i = 0; i < player.fishdata.fishbyset.Length; i++)
            {
                if (i != (int)FishSetCategory.CatchOfTheDay)
                {
                    if (player.fishdata.fishbyset[i].CheckCatch(player, out IsThreshholdRequired, out IsGiantThreshholdRequired))
                    {
                        Trades_CanCatch.Add(new TradeItem((FishSetCategory)i, CatchType.CanCatch));
                    }
                    else if (IsThreshholdRequired)
                    {
                        Trades_Threshold.Add(new TradeItem((FishSetCategory)i, CatchType.IsThreshholdCatch));
                    }
                    else if (IsGiantThreshholdRequired)
                    {
                        Trades_IsGiant.Add(new TradeItem((FishSetCategory)i, CatchType.IsGiantThresholdCatch));
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when no open trade is tagged CanCatch, and then drops one trade. Because each
        /// giant trade overwrites the index, the last giant trade is removed; if there is none, the
        /// last threshold trade is removed. For example, tags [Threshold, Giant, Threshold] remove
        /// index 1. If no trade is threshold or giant either, the list is emptied.
        /// </summary>
        void TryToFixTrades()
        {
            int totaltrades = 0;
            for (int i = 0; i < CurrentTrades.Count; i++)
            {
                if(CurrentTrades[i].catchtype == CatchType.CanCatch)
                {
                    totaltrades++;
                }
            }
            if(totaltrades == 0)
            {
                int IndextoRemove = -1;
                bool foundgreat = false;
                for (int i = 0; i < CurrentTrades.Count; i++)
                {
                    if (CurrentTrades[i].catchtype == CatchType.IsGiantThresholdCatch || CurrentTrades[i].catchtype == CatchType.IsThreshholdCatch)
                    {
                        if (CurrentTrades[i].catchtype == CatchType.IsGiantThresholdCatch)
                        {
                            foundgreat = true;
                            IndextoRemove = i;
                        }
                        else if (!foundgreat)
                        {
                            IndextoRemove = i;
                        }
                    }
                }
                if(IndextoRemove > -1)
                {
                    CurrentTrades.RemoveAt(IndextoRemove);
                }
                else
                {
                    CurrentTrades = new List<TradeItem>();
                   
                }
                
            }
        }
        /// <summary>
        /// Returns true when no open trade's category is in the catchable pool, which includes an
        /// empty pool or an empty list. In that case every trade still tagged CanCatch is demoted
        /// to threshold, so the later counts do not treat it as catchable.
        /// </summary>
        bool CheckMightNeedFixing( List<TradeItem> Trades_CanCatch)
        {
            int TotalTradesMatching = 0;
            for (int i = 0; i < Trades_CanCatch.Count; i++)
            {
                for (int j = 0; j < CurrentTrades.Count; j++)
                {
                    if (Trades_CanCatch[i].FishCategory == CurrentTrades[j].FishCategory)
                    {
                        TotalTradesMatching++;
                    }
                }
            }

            bool MightNeedFixing = TotalTradesMatching == 0;



            if (MightNeedFixing)
            {
                for (int i = 0; i < CurrentTrades.Count; i++)
                {
                    if (CurrentTrades[i].catchtype == CatchType.CanCatch)
                    {
                        CurrentTrades[i].catchtype = CatchType.IsThreshholdCatch;
                    }
                }
            }
            return MightNeedFixing;
        }

        public void ScrubTrades(Player player, ExclaimStatus exclaims)
        {
            List<TradeItem> Trades_CanCatch = new List<TradeItem>();
            List<TradeItem> Trades_Threshold = new List<TradeItem>();
            List<TradeItem> Trades_IsGiant = new List<TradeItem>();
            GetBaseTradeSets(ref Trades_CanCatch, ref Trades_Threshold, ref Trades_IsGiant, player);


            // Must run before the re-tag loop below removes entries from Trades_CanCatch.
            bool MightNeedFixing = CheckMightNeedFixing(Trades_CanCatch);

            int TotalCatches = 0;
            int NumThreshholdCatches = 0;
            int NumGiantThreshholdCatches = 0;

            // Re-tags each open trade from the pool that holds its category and removes that
            // entry, so a category already open is never offered again as a new trade. A trade
            // whose category is in no pool keeps its old tag and is left out of the three counts.
            for (int i = 0; i < CurrentTrades.Count; i++)
            {

                for (int j = Trades_CanCatch.Count - 1; j > -1; j--)
                {
                    if (Trades_CanCatch[j].FishCategory == CurrentTrades[i].FishCategory)
                    {
                        CurrentTrades[i].catchtype = CatchType.CanCatch;
                        TotalCatches++;
                        Trades_CanCatch.RemoveAt(j);
                    }
                }
                for (int j = Trades_Threshold.Count - 1; j > -1; j--)
                {
                    if (Trades_Threshold[j].FishCategory == CurrentTrades[i].FishCategory)
                    {
                        CurrentTrades[i].catchtype = CatchType.IsThreshholdCatch;
                        NumThreshholdCatches++;
                        Trades_Threshold.RemoveAt(j);
                    }
                }

                for (int j = Trades_IsGiant.Count - 1; j > -1; j--)
                {
                    if (Trades_IsGiant[j].FishCategory == CurrentTrades[i].FishCategory)
                    {
                        CurrentTrades[i].catchtype = CatchType.IsGiantThresholdCatch;
                        NumGiantThreshholdCatches++;
                        Trades_IsGiant.RemoveAt(j);
                    }
                }
            }

            // The number of slots is one more than the completions, capped at 16 in landscape with
            // a controller and at 9 otherwise; for example, 4 completions give 5 slots.
            int TotalTrades = TotalTradesCompleted + 1;
            if (SEngine.Orientation.IsLandscape && FlagSettings.UsingController)
            {
                if(TotalTrades > 16)
                {
                    TotalTrades = 16;
                }
            }
            else if (TotalTrades > 9)
            {
                TotalTrades = 9;
            }

            int NumOfTotalCatches = 0;
            int NumOfThreshholdCatches = 0;
            int NumOfGiantThreshholdCatches = 0;

            // Slots 0 and 3 are catchable, 4 and 6 are giant and all others are threshold. With 9
            // slots that gives 2 catchable, 2 giant and 5 threshold; with 16 slots, 2, 2 and 12.
            for (int i = 0; i < TotalTrades; i++)
            {
                if (i == 0 || i == 3)
                {
                    NumOfTotalCatches++;
                }
                else if (i == 4 || i == 6)
                {
                    NumOfGiantThreshholdCatches++;
                }

                else
                {
                    NumOfThreshholdCatches++;
                }
            }

            // Below 8 completions the giant quota turns into catchable slots and at most one
            // threshold slot remains. For example, 5 completions give 6 slots, first 2 catchable,
            // 1 giant and 3 threshold, then 5 catchable, 0 giant and 1 threshold.
            if(TotalTradesCompleted < 8)
            {
                if(NumOfGiantThreshholdCatches > 0)
                {
                    NumOfTotalCatches += NumOfGiantThreshholdCatches;
                    NumOfGiantThreshholdCatches = 0;
                }
                if(NumOfThreshholdCatches > 1)
                {
                    NumOfTotalCatches += NumOfThreshholdCatches - 1;
                    NumOfThreshholdCatches = 1;
                }
            }

            // Open trades that matched a pool fill their slots; this can go to zero or below, and
            // then the fill loop does not run.
            int NumTotalTradesToCreate = TotalTrades - (TotalCatches + NumThreshholdCatches + NumGiantThreshholdCatches);

            // With no completions there is always exactly one slot, and it is filled by a fixed
            // AngelFish trade when the list is empty.
            if(TotalTrades == 1 && NumTotalTradesToCreate == 1 && TotalTradesCompleted == 0)
            {
                // This is for 1st time opening game on desert island if there is no trade sets yet
                if(CurrentTrades.Count == 0)
                {
                    TradeItem AddtoItem;

                    AddtoItem = new TradeItem(FishSetCategory.AngelFish, CatchType.CanCatch);
                    AddTrade(AddtoItem, player);
                }
                NumTotalTradesToCreate = 0;
            }

            // The second and third rounds also use fixed trades. The demote-and-fix step is turned
            // off for them, and the general fill is skipped even if the fixed trades were not
            // added.
            if(TotalTradesCompleted == 1)
            {
                MightNeedFixing = false;
                if (CurrentTrades.Count < 2)
                {
                    TradeItem AddtoItem;

                    AddtoItem = new TradeItem(FishSetCategory.SmallFish, CatchType.CanCatch);
                    if(!player.herocontainer.IsThisHeroUnlocked(Post_Data.Hero_Or_FriendName.ArcticGuy,player))
                    {
                        AddtoItem.SetSpecialHeroForTrade(Post_Data.Hero_Or_FriendName.ArcticGuy);
                    }
                    AddTrade(AddtoItem, player);

                    AddtoItem = new TradeItem(FishSetCategory.AquaticPlants, CatchType.CanCatch);
                    AddTrade(AddtoItem, player);
                }
                NumTotalTradesToCreate = 0;
            }
            if(TotalTradesCompleted == 2)
            {
                MightNeedFixing = false;
                if(CurrentTrades.Count < 3)
                {
                    TradeItem AddtoItem;

                    AddtoItem = new TradeItem(FishSetCategory.Driftwood, CatchType.CanCatch);
                    AddTrade(AddtoItem, player);

                    AddtoItem = new TradeItem(FishSetCategory.IslandDebris, CatchType.CanCatch);
                    AddTrade(AddtoItem, player);
                }
                NumTotalTradesToCreate = 0;
            }

            int GiantFishLoopBreakOut = 0;
            
            // Catchable trades are added while under their quota, then threshold trades while
            // under theirs. After that giant trades are added with no quota check, then any
            // threshold trade, then any catchable trade. Every pass either removes one pool entry
            // or sets the count to zero, so the loop ends.
            while (NumTotalTradesToCreate > 0)
            {
                if (TotalCatches < NumOfTotalCatches && Trades_CanCatch.Count > 0)
                {
                    // Each branch checks that its pool is not empty before calling GetBestIndex,
                    // which reads element 0 of its sorted list.
                    int NewTradeIndex = GetBestIndex(Trades_CanCatch);


                    AddTrade(Trades_CanCatch[NewTradeIndex], player);

                    Trades_CanCatch.RemoveAt(NewTradeIndex);

                    TotalCatches++;
                    NumTotalTradesToCreate--;
                }
                else if (NumThreshholdCatches < NumOfThreshholdCatches && Trades_Threshold.Count > 0 )
                {
                    int NewTradeIndex = GetBestIndex(Trades_Threshold);

                    AddTrade(Trades_Threshold[NewTradeIndex], player);

                    Trades_Threshold.RemoveAt(NewTradeIndex);

                    NumThreshholdCatches++;
                    NumTotalTradesToCreate--;
                }

                else
                {
                    GiantFishLoopBreakOut++;
                    if (Trades_IsGiant.Count > 0)
                    {
                        int NewTradeIndex = GetBestIndex(Trades_IsGiant);

                        AddTrade(Trades_IsGiant[NewTradeIndex], player);

                        Trades_IsGiant.RemoveAt(NewTradeIndex);
                        NumTotalTradesToCreate--;
                    }
                    else if(Trades_Threshold.Count > 0)
                    {
                        int NewTradeIndex = GetBestIndex(Trades_Threshold);

                        AddTrade(Trades_Threshold[NewTradeIndex], player);

                        Trades_Threshold.RemoveAt(NewTradeIndex);

                        NumThreshholdCatches++;
                        NumTotalTradesToCreate--;
                    }
                    else if (Trades_CanCatch.Count > 0)
                    {
                        int NewTradeIndex = GetBestIndex(Trades_CanCatch);

                        AddTrade(Trades_CanCatch[NewTradeIndex], player);

                        Trades_CanCatch.RemoveAt(NewTradeIndex);

                        TotalCatches++;
                        NumTotalTradesToCreate--;
                    }
                    else
                    {
                        NumTotalTradesToCreate = 0;
                    }
                }
            }
            // Runs after the fill, so it judges the finished list and can remove one of the trades
            // just added.
            if(MightNeedFixing)
            {
                TryToFixTrades();
            }
            // Runs after every change above, so the exclaim state matches the final list.
            exclaims.FullScrubTradeSets(player);
        }
        public int GetTotalTradesCompleted()
        {
            return TotalTradesCompleted;
        }
        public void TradeWasCompleted(Player player,FishSetCategory fishset, ExclaimStatus exclaims)
        {
            bool Found = false;
            int SetCompleted = -1;
            // Scans from the end and stops matching once Found is set, so only the last open trade
            // of this category is completed. If the category is not open, nothing changes.
            for (int i = CurrentTrades.Count-1; i >-1; i--)
            {
                if(CurrentTrades[i].FishCategory == fishset && !Found)
                {
                    Post_Data.Hero_Or_FriendName HerotoScrubOut = CurrentTrades[i].GetHeroForTrade();
                    SetCompleted = (int)CurrentTrades[i].FishCategory;
                    SetsComplete[SetCompleted].TimesCollected++;

                    SetsComplete[SetCompleted].HowManySetsHaveBeenCOmpleteSinceThisOneWasLastInTheList = 0;
                    CurrentTrades.RemoveAt(i);


                    // The hero is read before RemoveAt and passed on, so the hero container learns
                    // which hero the finished trade carried.
                    player.herocontainer.TradeWasCompleted(HerotoScrubOut,this, player);
                    Found = true;
                    TotalTradesCompleted++;
                    tC.SmartAddValue_MinimumThreshold(false, 1,0,0);
                    // Analytics are reported only from the fourth completion on, after the count
                    // has already been raised.
                    if(GetTotalTradesCompleted() > 2)
                    {
                        TradesetCheckerAnalytics.CheckTradesetsAnalytics(player, SetCompleted);
                    }
                    
                    GeneralUI.ObjectiveSystem.ObjectiveIcon.objContents.ScrubFishTarget = true;
                }
            }
            // The completed set's counter was reset to 0 and every other set's counter goes up by
            // one; for example, completing set 3 leaves set 3 at 0 and adds one to each of the
            // others. ScrubTrades then refills using the raised completion count.
            if(Found)
            {
                GameFlags.BlockSave = true;
                for (int i = 0; i < SetsComplete.Length; i++)
                {
                    if(i != SetCompleted)
                    {
                        SetsComplete[i].HowManySetsHaveBeenCOmpleteSinceThisOneWasLastInTheList++;
                    }
                }
                ScrubTrades(player, exclaims);
            }
            
        }
       /// <summary>
       /// The TradeItem object itself goes into CurrentTrades, and callers then remove it from its
       /// pool. Its hero is chosen from its catch type, and the exclaim list is rebuilt on every
       /// add.
       /// </summary>
       void AddTrade(TradeItem tradeitems,Player player)
        {
            tradeitems.SetSpecialHeroForTrade( player.herocontainer.GetHeroForTrade(this,player, tradeitems.catchtype));
                CurrentTrades.Add(tradeitems);

            player.exlaims.FullScrubExlaimList(player);
        }
        /// <summary>
        /// A trade is ready when every fish in its set is currently held; a set with no fish counts
        /// as ready. Each ready set is marked complete in the collection as a side effect, and the
        /// local count hides the field of the same name.
        /// </summary>
        public bool HasTradesThatAreReadyToBeExchanged( Player player)
        {
            int TotalTradesCompleted = 0;
            for (int i = 0; i < CurrentTrades.Count; i++)
            {
                bool ReadyToBeExchanged = true;


                for (int j = 0; j < player.fishdata.fishbyset[(int)CurrentTrades[i].FishCategory].fish.Count; j++)
                {
                    if(!player.collection.collectionentries[player.fishdata.fishbyset[(int)CurrentTrades[i].FishCategory].fish[j].THisFishIndex].GetIsCurrentlyHeld())
                    {
                        ReadyToBeExchanged = false;
                    }
                }
                if (ReadyToBeExchanged)
                {
                    TotalTradesCompleted++;
                    player.collection.collectioncetegories.SetInfo[(int)CurrentTrades[i].FishCategory].SetTo_IsComplete();
                }



            }

            return TotalTradesCompleted > 0;
        }

        /// <summary>
        /// Pairs each list position with its category's TimesCollected, sorts the pairs with
        /// TraedeCompare.CompareTrades and returns the position that sorts first; the list must not
        /// be empty.
        /// </summary>
        int GetBestIndex(List<TradeItem> getsomethingfromthislist)
        {
            List<TraedeCompare> tradecompo = new List<TraedeCompare>();

            for (int a = 0; a < getsomethingfromthislist.Count; a++)
            {
                TraedeCompare cm = new TraedeCompare(a, SetsComplete[(int)getsomethingfromthislist[a].FishCategory].TimesCollected);
                tradecompo.Add(cm);
                    
            }
            tradecompo.Sort(TraedeCompare.CompareTrades);
            return tradecompo[0].ListIndex;
        }

        /// <summary>
        /// Writes the count, each item, then the completion total, all under the key "t";
        /// LoadTrades reads them back in the same order.
        /// </summary>
        public void SaveTrades(SEngine.Writer writer)
        {
            writer.WriteInt("t", CurrentTrades.Count);
            for (int i = 0; i < CurrentTrades.Count; i++)
            {
                CurrentTrades[i].SaveTradeItem(writer);
            }

            writer.WriteInt("t", TotalTradesCompleted);
        }
        /// <summary>
        /// Replaces the list instead of adding to it, and must read fields in the order SaveTrades
        /// wrote them.
        /// </summary>
        public void LoadTrades(SEngine.Reader reader)
        {
            int Total = 0;
            reader.ReadInt("t", ref Total);
            CurrentTrades = new List<TradeItem>();
            for (int i = 0; i < Total; i++)
            {
               TradeItem Temp  = new TradeItem(reader);
                CurrentTrades.Add(Temp);
            }

            reader.ReadInt("t", ref TotalTradesCompleted);
        }
        public void SaveTradesV2(SEngine.Writer writer)
        {
            writer.WriteInt("t", CurrentTrades.Count);
            for (int i = 0; i < CurrentTrades.Count; i++)
            {
                CurrentTrades[i].SaveTradeItemsV2(writer);

            }
        }
        /// <summary>
        /// Updates items that already exist, matched by position, so LoadTrades must have run first
        /// and left at least Total items.
        /// </summary>
        public void LoadTradesV2(SEngine.Reader reader)
        {
            int Total = 0;
            reader.ReadInt("t", ref Total);
            for (int i = 0; i < Total; i++)
            {
                CurrentTrades[i].LoadTradeItemsV2(reader);
            }
        }

        /// <summary>
        /// Must run after LoadTrades, because for saves older than version 10 the counter is reset
        /// to the TotalTradesCompleted loaded there.
        /// </summary>
        public void LoadTradesV7(SEngine.Reader reader, int VersionForLoad)
        {
             tC.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            if (VersionForLoad < 10)
            {
                tC.ForceSetNewValue(Game1.Rnd, TotalTradesCompleted);
            }
        }
        public void SaveTradesV7(SEngine.Writer writer)
        {
            tC.SaveObfiscator(writer);
        }
    }
}
