/*
 * Runs the panel for choosing a fish to put in a tank, or for confirming a sale.
 * OpenFishPlacementPanel picks the mode. Placement mode builds a FishSelectionTray of held fish
 * that fit, plus a UseFishSummary; confirm-sell mode builds only a summary. Each update rebuilds
 * the summary when a tray panel is tapped, and returns the chosen fish index once the summary's
 * button fires, or -1 otherwise. Exit starts both exit slides, and in placement mode the manager
 * turns inactive when the tray finishes its exit.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;
using DesertIslandFishing.TackleBox.ProductPage;
using SEngine.Localization;
using DesertIslandFishing.Aquarium.Environment.FishTanks;
using DesertIslandFishing.Utils.Analytics_Folder;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.placeSummary;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.FishTray
{
    class SelectNewFishManager
    {
        FishSelectionTray FishSelector;
        public bool IsActive;
        public UseFishSummary usefishsummary;
        public bool IsConfirmSell;
        TankSize tanksize;

        /// <summary>
        /// IsRemoveTank is checked before IsBlockRemoveTank, so if both are set the remove-tank
        /// message wins.
        /// </summary>
        public void OpenFishPlacementPanel(TankSize _tanksize, Player player, bool _IsConfirmSell, bool IsRemoveTank = false, bool IsBlockRemoveTank = false)
        {
            tanksize = _tanksize;
            IsConfirmSell = _IsConfirmSell;

            if (!IsConfirmSell)
            {
                List<FishEarnPair> AvailablePairs = GetFishThatFitInThisTank(tanksize, false,player);
                // The count is read before the tray is built, because the tray adds a -1
                // placeholder to this same list when it is empty.
                bool FishToPlace = AvailablePairs.Count() > 0;
                FishSelector = new FishSelectionTray(AvailablePairs, player);
                usefishsummary = new UseFishSummary(-1, player, null, false, tanksize, FishToPlace, false);
            }
            else
            {
               if (IsRemoveTank)
                {
                    usefishsummary = new UseFishSummary(-1, player, null, IsConfirmSell, tanksize, false, true);
                }
               else if (IsBlockRemoveTank)
                {
                    usefishsummary = new UseFishSummary(-1, player, null, IsConfirmSell, tanksize, false, false,true);
                }
               else
                {
                    usefishsummary = new UseFishSummary(-1, player, null, IsConfirmSell, tanksize,false,false);
                }
            }
            IsActive = true;

            // Called after IsActive is set, because SetPositionsOnRotate does nothing while the
            // manager is inactive.
            SetPositionsOnRotate();

        }

        public void Exit()
        {
            if (IsActive)
            {
                usefishsummary.Exit();
                if (FishSelector != null)
                {
                    FishSelector.Exit();
                }
            }
        }

        public int UpdateSelectNewFishManager(float DeltaTime, Player player, Vector2 Offset, out bool Ok)
        {
            Ok = false;
            int FX = -1;

            if (IsActive)
            {
                if (!IsConfirmSell)
                {
                    bool WasDeslect = false;
                    // A tap rebuilds the summary for the new selection. After a deselect,
                    // SelectedIndex is -1 and WasDeslect is true, so the new summary stays
                    // inactive.
                    if (FishSelector.UpdateFishSelectionTray(Offset, player, DeltaTime,out WasDeslect))
                    {
                        usefishsummary = new UseFishSummary(FishSelector.SelectedIndex, player, FishSelector.fishentries, false, tanksize,WasDeslect);
                    }
                }

                if (usefishsummary.UpdateUseFishSummary(DeltaTime, player, Offset))
                {
                    Ok = true;
                    // FX is the chosen fish's index in player.fishdata.fish, not its slot in the
                    // tray.
                    FX = usefishsummary.FX;
                }

                // Nothing in this method clears IsActive in confirm-sell mode; only placement mode
                // ends here.
                if (!IsConfirmSell)
                {
                    if (FishSelector.ExitComplete)
                    {
                        IsActive = false;
                    }
                }

            }


            return FX;
        }

        public void DrawSelectNewFishManager(Vector2 Offset)
        {
            if (IsActive)
            {
                if (!IsConfirmSell)
                {
                    FishSelector.DrawFishSelectionTray(Offset);
                }
                usefishsummary.DrawUseFishSummary(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            if (IsActive)
            {
                if (!IsConfirmSell)
                {
                    FishSelector.SetPositionsOnRotate();
                }
                usefishsummary.SetPositionsOnRotate();
            }
        }

        /// <summary>
        /// Walks the collection and player.fishdata.fish by the same index and keeps held fish
        /// whose tank size matches exactly (with GetBestFitOnly) or passes
        /// CanThisFishFitInThisTank. The result is sorted with the highest earnings first.
        /// List.Sort is unstable, so fish with equal earnings may come in any order.
        /// </summary>
        internal static List<FishEarnPair> GetFishThatFitInThisTank(TankSize tanksize, bool GetBestFitOnly, Player player)
        {
            List<FishEarnPair> fishpairs = new List<FishEarnPair>();

            for (int i = 0; i < player.collection.collectionentries.Length; i++)
            {
                if (player.collection.collectionentries[i].GetIsCurrentlyHeld())
                {
                    if (GetBestFitOnly)
                    {
                        if (player.fishdata.fish[i].GetTankSize() == tanksize)
                        {
                            FishEarnPair pair = new FishEarnPair(i, player.fishdata.fish[i].GetAquariumV(player));
                            fishpairs.Add(pair);
                        }
                    }
                    else if (TankData.CanThisFishFitInThisTank(player.fishdata.fish[i].GetTankSize(), tanksize))
                    {
                        fishpairs.Add(new FishEarnPair(i, player.fishdata.fish[i].GetAquariumV(player)));
                    }
                }
            }

            fishpairs.Sort(new Comparison<FishEarnPair>(FishEarnPair.WhishIsBigger));
            return fishpairs;
        }

    }
}
