/*
 * Holds a player's currencies and gear: coins, pl and a trade count kept in NumberObfiscatorV1
 * counters, nine RodInfo slots, the hook inventory and Winners Island tickets. Spending reads a
 * counter with SmartGetValue(false, 0), checks the balance and writes the new amount back with
 * ForceSetNewValue. CoinsChanged records a change until UpdateInventory clears it. Selling a fish
 * removes it through the player's collection and pays coins here. SaveInventory and LoadInventory
 * share one field order, and loading also accepts saves from version 3 or below, which hold a
 * single rod.
 */
using SEngine.Objects;
using DesertIslandFishing.PlayerDir.HeroData;
using DesertIslandFishing.Rods;
using DesertIslandFishing.TackleBox;

using System;
using Microsoft.Xna.Framework;
using RowContainer = DesertIslandFishing.TackleBox.RowContainer;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.PlayerDir
{
    class Inventory
    {
        NumberObfiscatorV1 gld;
        NumberObfiscatorV1 pl;
        /// <summary>
        /// Set by GvePl, GiveCoins and a successful TryToSpendCoins, and cleared by
        /// UpdateInventory; TryToPl does not set it.
        /// </summary>
        internal bool CoinsChanged;
        /// <summary>
        /// One slot per hero, indexed by the selected hero's enum value.
        /// </summary>
        internal RodInfo[] rodinfo;
        internal HookInv hookinventory;
        NumberObfiscatorV1 tradesDone;
        int WinnersIslandTickets;
        /// <summary>
        /// Tickets spent on one visit to Winners Island.
        /// </summary>
        internal const int TicketsForWinnersIsland = 50;

        /// <summary>
        /// QuickGet is ignored; both paths return the same field.
        /// </summary>
        public int GetWinnersIslandTickets(bool QuickGet)
        {
            return WinnersIslandTickets;
        }

        public void GiveWnIslndTckt(int Tickets)
        {
            WinnersIslandTickets += Tickets;
        }

        public bool CanGoToWinnersIsland()
        {
            // Exactly 50 tickets is enough.
            return WinnersIslandTickets >= TicketsForWinnersIsland;
        }

        /// <summary>
        /// Spends the tickets for one visit; false, and nothing spent, when there are too few.
        /// </summary>
        public bool TryToWin()
        {
            if (!CanGoToWinnersIsland())
            {
                return false;
            }
            // For example, 120 tickets leave 70 after one visit.
            WinnersIslandTickets -= TicketsForWinnersIsland;
            return true;
        }

        public Inventory()
        {
            // All nine slots start with the starting rod unlocked, so every hero has a rod even
            // before a save is loaded.
            rodinfo = new RodInfo[9];
            for(int i = 0; i < rodinfo.Length; i ++)
            {
                rodinfo[i] = new();
                rodinfo[i].ForceUnlockThisRod(Rods.RodType.StartingRod);
            }
            gld = new NumberObfiscatorV1(Game1.Rnd);
            pl = new NumberObfiscatorV1(Game1.Rnd);
            hookinventory = new HookInv( );
            tradesDone = new NumberObfiscatorV1(Game1.Rnd);
        }

        internal void SetUpBaitOnLOad(LiveStats livestats)
        {
            hookinventory.SetUpOnLoad(livestats);
        }

        /// <summary>
        /// True once the trade counter is above zero; QuickGet is passed through to SmartGetValue.
        /// </summary>
        internal bool HasBooks(bool QuickGet)
        {
            int total = tradesDone.SmartGetValue(QuickGet, 0);

            return total > 0;
        }

        internal int GetCurrentHerosRodIndex(Player player)
        {
            // The selected hero's enum value is the array index, so it must be below 9.
            return rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetCurrentHerosRodIndex(player);
        }

        internal void CastComplete()
        {
            // On Treasure Island a finished cast does not reach the hook inventory.
            if (GameFlags.GetIslandName() == IslandName.TreasureIsland)
            {
                return;
            }
            
            hookinventory.CastComplete();
        }

        /// <summary>
        /// Rods and Hook both ask the hook inventory and are told apart by the first argument of
        /// GetNumberHeld. Fish asks the collection entry at Index, and any other product type
        /// returns 0.
        /// </summary>
        internal int GetHeldCountFromTypeAndIndex(RowContainer.ProductType product, int Index, Player player, bool QuickGet = true)
        {
            int HeldCount = 0;
            if (product == RowContainer.ProductType.Rods)
            {
                HeldCount = hookinventory.GetNumberHeld(true, Index, QuickGet);
            }
            else if (product == RowContainer.ProductType.Fish)
            {
                HeldCount = player.collection.collectionentries[Index].GetCurrentTotalHeld(QuickGet);
            }
            else if (product == RowContainer.ProductType.Hook)
            {
                HeldCount = hookinventory.GetNumberHeld(false, Index, QuickGet);
            }

            return HeldCount;
        }
        internal void SellFish(int FishIndex, Player player, bool Sell_DoNotRemvoveFish = false)
        {
            // The price is worked out before the fish is removed.
            int SellCost = player.fishdata.GetSellCost(FishIndex, player.livestats.hookbaitdata, player, false);
         

            

            // Sells a fish that is not held: the multiplier count drops and coins are paid, but no
            // fish is removed, trades are not scrubbed and nothing is saved. When the flag is set
            // but one or more are held, control falls through to the removal branch instead.
            if(Sell_DoNotRemvoveFish == true && player.collection.HowManyOfTheseFIshAreHeld(FishIndex, true) <= 0)
            {

                player.collection.collectionentries[FishIndex].MultiplierCatchesLeft.SmartAddValue_MinimumThreshold(false, -1, 0, 0);

                GiveCoins(SellCost);
                return;
            }
            else if (player.collection.RemoveOneFish(FishIndex))
            {
             player.collection.collectionentries[FishIndex].MultiplierCatchesLeft.SmartAddValue_MinimumThreshold(false, -1, 0, 0);

                GiveCoins(SellCost);

                player.trades.ScrubTrades(player, player.exlaims);

                player.SaveThisPlayer(false, false, false);
            }
        }

        /// <summary>
        /// Same removal and payment as SellFish, but without the trade scrub or the save.
        /// </summary>
        internal void SellFishForIslandCustomization(int FishIndex, Player player)
        {
            int SellCost = player.fishdata.GetSellCost(FishIndex, player.livestats.hookbaitdata, player, false);



            if (player.collection.RemoveOneFish(FishIndex))
            {
                player.collection.collectionentries[FishIndex].MultiplierCatchesLeft.SmartAddValue_MinimumThreshold(false, -1, 0, 0);

                GiveCoins(SellCost);
            }

        }

        internal int GetPl(bool QuickGet)
        {
            
            int total =pl.SmartGetValue(QuickGet, 0);

            return total;
        }

        /// <summary>
        /// Fails with no change when the balance is short. Analytics receive the balance from
        /// before the spend. plFree drops to 0 when the free amount is smaller than the cost, e.g.
        /// 3 free against a cost of 5.
        /// </summary>
        internal bool TryToPl(int SpendThis, AnalyticsProgressData AnalyticsData)
        {
            int amount = pl.SmartGetValue(false, 0);

            if (amount >= SpendThis)
            {
                Utils.Analytics_Folder.UsePearlAnalytics.PearlsUsedAnalytics(GetPl(QuickGet: true), AnalyticsData.plFree, GetPl(QuickGet: true) - AnalyticsData.plFree);
                if(AnalyticsData.plFree >= SpendThis)
                {
                    AnalyticsData.plFree = amount - SpendThis;
                }
                else
                {
                    AnalyticsData.plFree = 0;
                }


                pl.ForceSetNewValue(Game1.Rnd, amount - SpendThis);
                return true;
            }
            return false;
        }

        internal void UpdateInventory()
        {
            CoinsChanged = false;
        }

        internal void GvePl(int GiveThise, AnalyticsProgressData AnalyticsData, bool isPaidPearls = false)
        {
            
            
            // Only unpaid grants add to the free count kept in AnalyticsData.
            if(isPaidPearls == false)
            {
                

                AnalyticsData.plFree += GiveThise;

            }

            pl.SmartAddValue_MinimumThreshold(false, GiveThise, 0, 0);
            
            
            
            CoinsChanged = true; 
        }

        internal int GetCoins(bool QuickGet)
        {
            int total = gld.SmartGetValue(QuickGet, 0);

            return total;
        }
        /// <summary>
        /// With 100 coins, a cost of 30 leaves 70 and returns true; a cost of 150 returns false and
        /// leaves 100.
        /// </summary>
        internal bool TryToSpendCoins(int SpendThis)
        {
            int amount = gld.SmartGetValue(false, 0);

            if (amount >= SpendThis)
            {
                gld.ForceSetNewValue(Game1.Rnd, amount - SpendThis);

                CoinsChanged = true;
                return true;
            }
            return false;
        }

        internal void GiveCoins(int GiveThise)
        {
            int amount = gld.SmartGetValue(false, 0);

            gld.ForceSetNewValue(Game1.Rnd, amount + GiveThise);

            CoinsChanged = true;
        }

        /// <summary>
        /// Order: coins, pl, rod count and each rod, hooks, trade count; LoadInventory reads in the
        /// same order.
        /// </summary>
        internal void SaveInventory(SEngine.Writer writer)
        {
            gld.SaveObfiscator(writer);
            pl.SaveObfiscator(writer);

            writer.WriteInt("i", rodinfo.Length);

            for (int i = 0; i < rodinfo.Length; i++)
            {
                rodinfo[i].SaveRodInfo(writer);
            }

            hookinventory.SaveHookInventory(writer);

            tradesDone.SaveObfiscator(writer);


        }

        internal void LoadInventory(SEngine.Reader reader, int versionForLoad)
        {
            gld.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            pl.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            // Saves above version 3 carry a rod count followed by that many rods.
            if(versionForLoad > 3)
            {

            int rodlength = 0;
           
            reader.ReadInt("i", ref rodlength);

            // Every slot is reset first, so slots past the stored count hold a fresh RodInfo
            // rather than the constructor's starting-rod state.
            for (int i = 0; i < rodinfo.Length; i++)
            {
                rodinfo[i] = new ();
            }
            for (int i = 0; i < rodlength; i++)
            {
                rodinfo[i].LoadRodInfo(reader);
            }
            }
            else //Only have the starting rod unlocked
            {
                // Older saves hold one rod, which is read into slot 0; the other slots keep what
                // the constructor set.
                rodinfo[0].LoadRodInfo(reader);
            }

            hookinventory.LoadHookInventory(reader);

      


            tradesDone.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }
    }
}
