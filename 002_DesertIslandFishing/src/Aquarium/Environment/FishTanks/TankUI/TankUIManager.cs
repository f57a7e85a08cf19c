/*
 * Opens and runs the panel shown after a tank is tapped: a summary for an existing tank or a buyer
 * for an empty slot. ActivateTankUIPanel picks the state and builds the panel, and
 * UpdateTankUIManager drives it until it reports done, then sets the state back to None. Draw and
 * SetPositionsOnRotate forward only to the panel of the current state. A sale requested in the
 * summary is held back until the summary closes.
 */
using Microsoft.Xna.Framework;
using System;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy;
using SEngine.Rendering;
using SEngine;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI
{
    class TankUIManager
    {
        TankSummary tanksummary;
        TankBuyer tankbuyer;

        /// <summary>
        /// None means no panel is open; update, draw and layout do nothing in that state.
        /// </summary>
        public TankUIManagerState screenstate = TankUIManagerState.None;
        public int TankTapped;

        /// <summary>
        /// Set when the summary reports a sale, and cleared when the summary closes so the tank is
        /// removed once.
        /// </summary>
        bool GoingToRemoveTank = false;
        public TankUIManager(){}
        public void ActivateTankUIPanel(int TankIndexTapped, int SubIndexPressed, Player player)
        {
            TankTapped = TankIndexTapped;

            int index = player.aquariumstatus.GetAllAquariums().Count;
            // Indices below the aquarium count are existing tanks; with 3 aquariums, index 3 opens
            // the buyer.
            if (TankIndexTapped < index)
            {
                tanksummary = new TankSummary(TankIndexTapped, SubIndexPressed, player);
                screenstate = TankUIManagerState.ViewingTank;
            }
            else
            {
                screenstate = TankUIManagerState.BuyingTank;
                tankbuyer = new TankBuyer(player);
            }
            SetPositionsOnRotate(player);
        }

        public bool UpdateTankUIManager(float DeltaTime, Player player)
        {
            bool toReturn = false;
            bool GoingToSell = false;

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }

            if (screenstate == TankUIManagerState.BuyingTank)
            {
                // The buyer can set toReturn through ref; a true result from UpdateTankBuyer
                // closes the buyer.
                if (tankbuyer.UpdateTankBuyer(player, DeltaTime, ref toReturn))
                {
                    screenstate = TankUIManagerState.None;
                }

                // Input is cleared every frame while buying, so later code in the same frame sees
                // none.
                player.inputmap.ClearAllInput(player);

            }
            else if(screenstate == TankUIManagerState.ViewingTank)
            {
                if(tanksummary.UpdateTankSummary(player, DeltaTime, out GoingToSell))
                {
                    if(GoingToRemoveTank)
                    {
                        player.aquariumstatus.RemoveOne(TankTapped);
                        GoingToRemoveTank = false;
                    }

                    toReturn = true;
                    screenstate = TankUIManagerState.None;
                }

                if(GoingToSell)
                {
                    GoingToRemoveTank = true;
                }
            }

            // True when the summary closed this frame, or when the buyer set it.
            return toReturn;
        }



        public void DrawTankUIManager()
        {
            if (screenstate == TankUIManagerState.BuyingTank)
            {
                tankbuyer.DrawTankBuyer();
            }
            else if (screenstate == TankUIManagerState.ViewingTank)
            {
                tanksummary.DrawTankSummary();
            }
        }

        public void SetPositionsOnRotate(Player player)
        {
            if (screenstate == TankUIManagerState.BuyingTank)
            {
                tankbuyer.SetPositionsOnRotate(player);
            }
            else if (screenstate == TankUIManagerState.ViewingTank)
            {
                tanksummary.SetPositionsOnRotate();
            }
        }
    }
}
