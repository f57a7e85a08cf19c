/*
 * Tracks, for one RodInfo, the state of eight rods indexed by RodType and which rod each of nine
 * heroes has selected, indexed by Hero_Or_FriendName. Most getters look up the hero's selected rod
 * index and forward to that RodStatus. UpgradeOrBuyTHisRod upgrades an unlocked rod or buys a
 * locked one with coins. Saving writes the rod states then the selections under one key, and
 * loading rebuilds both arrays before reading them back in that order.
 */
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.GeneralUI.ObjectiveSystem;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Rods;
using DesertIslandFishing.Utils.Analytics_Folder;
using SEngine;
using System;
using ObjectiveIcon = DesertIslandFishing.GeneralUI.ObjectiveSystem.ObjectiveIcon;

namespace DesertIslandFishing.PlayerDir.HeroData
{
    class RodInfo
    {


        public RodStatus[] rods;
        /// <summary>
        /// One rod index per hero; each starts at 0, so a hero with nothing chosen uses rod 0.
        /// </summary>
        int[] Selectedrod;




        public RodInfo()
        {
            Construct();
        }

        /// <summary>
        /// Array sizes are fixed here; LoadRodInfo calls it again so a load always starts from
        /// these sizes and defaults.
        /// </summary>
        void Construct()
        {
            Selectedrod = new int[9];
            rods = new RodStatus[8];
            for (int i = 0; i < rods.Length; i++)
            {
                rods[i] = new RodStatus((RodType)i);
            }
        }



        #region get







        public RodStatus GetRod(int Index)
        {

            return rods[Index];
        }



        /// <summary>
        /// Forwards to the rod at index D; an out-of-range D throws.
        /// </summary>
        public void GR(int D)
        {

            rods[D].GR();
        }


        #endregion 




        #region checks / purchases



        /// <summary>
        /// On a successful upgrade, rod exclamation markers are rescanned and the objective icon is
        /// flagged to rescan its fish target; a purchase skips both.
        /// </summary>
        public bool UpgradeOrBuyTHisRod(int RodIndex, Player player)
        {
            bool Sucess = false;


            if (rods[RodIndex].GetIsUnlocked())
            {
                Sucess = rods[RodIndex].TryAndUpgrade((RodType)RodIndex, player);

                if (Sucess)
                {
                    player.exlaims.FullScrubRodUpgrades(player);
                    ObjectiveIcon.objContents.ScrubFishTarget = true;
                }

            }
            else
            {

                Sucess = PurchasesThisRod(player, (RodType)RodIndex);
            }






            return Sucess;
        }



        public bool IsThisRodUnlockedIndex(int Index)
        {
            return rods[Index].GetIsUnlocked();
        }


        /// <summary>
        /// TreasureHunter always gets line length 10, whatever rod it has selected; the overload
        /// taking (bool, hero) has no such case.
        /// </summary>
        public int GetLineLength(Hero_Or_FriendName hero, bool Quickget)
        {
            if (hero == Hero_Or_FriendName.TreasureHunter)
            {
                return 10;
            }

            return rods[Selectedrod[(int)hero]].GetLineLength(Quickget);
        }



        public int GetSelectedHeroPerfectWidth(Player player)
        {

            return GetPerfectWidth(player.herocontainer.GetCurentlySelectedHero());
        }




        public int GetPerfectWidth(Hero_Or_FriendName hero)
        {
            int RodIn = GsetRodIndexForThisHero(hero);

            return rods[RodIn].GetPerfectWidth();
        }



        public int GetLineLength(bool QuickGet, Hero_Or_FriendName hero)
        {


            int RodIn = GsetRodIndexForThisHero(hero);


            return rods[RodIn].GetLineLength(QuickGet);
        }





        public int GetSpecificRodLineLength(int Rod)
        {


            return rods[Rod].GetLineLength(true);
        }




        /// <summary>
        /// Resets the game state for the open tab before the selection changes, then flags the
        /// switch for the live stats; SetSeletcedROdForSpecificHero skips the reset.
        /// </summary>
        public void SetSelectedRodForCurrentHero(Player player, int RodIndex)
        {
            GameControllerManager.ResetGameStateForOpeninTab(player);


            Selectedrod[(int)player.herocontainer.GetSelectedHero()] = RodIndex;


            player.livestats.JustSwitchedRod = true;
        }


        public void SetSeletcedROdForSpecificHero(Hero_Or_FriendName hero, int RodIndex, Player player)
        {

            Selectedrod[(int)hero] = RodIndex;
            player.livestats.JustSwitchedRod = true;
        }

        public int GsetRodIndexForThisHero(Hero_Or_FriendName hero)
        {

            return Selectedrod[(int)hero];
        }



        public int GetCurrentHerosRodIndex(Player player)
        {
            return Selectedrod[(int)player.herocontainer.GetSelectedHero()];
        }



        public int GetPerfectWidth(int RodIndex)
        {

            return rods[RodIndex].GetPerfectWidth();
        }


        public int GetCastBarWidth(float Percent, int RodIndex)
        {



            return rods[RodIndex].GetCastBarWidth(Percent);


        }


        /// <summary>
        /// Lock state and level are read from the RodInfo stored in the player's inventory for the
        /// currently selected hero, while SetUnlocked below acts on this instance's rods. Returns
        /// false without spending when the rod is already unlocked or TryToSpendCoins fails.
        /// </summary>
        public bool PurchasesThisRod(Player player, RodType rodtype)
        {



            if (player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].rods[(int)rodtype].GetIsUnlocked())
            {
                return false;
            }


            bool hasovundunlocks;
            // Cost comes from the static rod table for this rod type, given the rod's lock state
            // and level; the out flag is not used afterwards.
            int val = RodData.rod_entries[(int)rodtype].GetCost(player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].rods[(int)rodtype].GetIsUnlocked(), player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].rods[(int)rodtype].GetLevel(true), out hasovundunlocks);

            if (player.inventory.TryToSpendCoins(val))
            {

                // Analytics are recorded after the coins are spent and before the rod is unlocked.
                RodCheckerAnalytics.CheckRodAnalytics(rodtype, player);


                rods[(int)rodtype].SetUnlocked();

                return true;
            }

            return false;
        }




        #endregion 




        #region rods



        public int GetMetersPerSegement(int RodIndex)
        {


            return rods[RodIndex].GetMetersPerSegement();
        }


        public int GetUpgradeLevel(bool QuickGet, int RodIndex)
        {

            return rods[RodIndex].GetLevel(QuickGet);
        }




        public int GetLineLength(bool QuickGet, int RodIndex)
        {

            return rods[RodIndex].GetLineLength(QuickGet);
        }



        public float GetSafeTime(int RodIndex)
        {

            return rods[RodIndex].GetSafeTime();
        }


        public float GetMaxTime(int RodIndex)
        {

            return rods[RodIndex].GetMaxTime();
        }




        public void ForceUnlockThisRod(RodType rodtype)
        {

            rods[(int)rodtype].SetUnlocked();

        }





        #endregion 

        #region saving




        public void SaveRodInfo(Writer writer)
        {
            // Both sections share the key "r"; the order of rods first, then selections, must
            // match LoadRodInfo.
            writer.WriteInt("r", rods.Length);
            for (int i = 0; i < rods.Length; i++)
            {
                rods[i].SaveRodStatus(writer);
            }

            writer.WriteInt("r", Selectedrod.Length);
            for (int i = 0; i < Selectedrod.Length; i++)
            {
                writer.WriteInt("r", Selectedrod[i]);
            }
        }

        public void LoadRodInfo(Reader reader)
        {
            Construct(); //recreate arrays with new count
            int Count = 0;
            // A saved count above the array sizes (8 rods, 9 selections) throws; a smaller count
            // leaves the remaining entries at their defaults.
            reader.ReadInt("r", ref Count);
            for (int i = 0; i < Count; i++)
            {
                rods[i].LoadRodStatus(reader);
            }

            // Count is reused for the selection section, which has its own saved length.
            reader.ReadInt("r", ref Count);
            for (int i = 0; i < Count; i++)
            {
                reader.ReadInt("r", ref Selectedrod[i]);
            }
        }

        #endregion saving



    }
}
