/*
 * Runs the panel for one slot of an aquarium pack. It shows the slot's fish icon, a countdown
 * timer and a button panel, and turns presses into collecting coins, selling, placing a fish or
 * removing the tank. Create rebuilds the icon, timer and buttons from FishIndex whenever the slot
 * changes. The timer is built before the buttons because the buttons take its CanCollect. Each
 * frame, UpdteCurrentFishState updates the timer, then the buttons, then the fish selection
 * manager, and applies a finished choice to the pack and the player. A connect-to-internet message
 * slides in when a collection is not confirmed.
 */
using System;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer
{
    class CurrentFishState
    {
        IkeaTankBuy.BuyDes ConnectToInternetMessage;
        bool PleaseConnectToNet;
        Vector2 ExtraOffset;
        /// <summary>
        /// At 0 the message sits on screen; at 1 it is pushed 1024 to the right, because the draw
        /// adds Value * 1024 to X.
        /// </summary>
        SEngine.LerpHandler_Float ConnectMessagelerper;
        bool Exiting;


        ThisFish.ButtonPanel buttonpanel;
        ThisFish.FishInTankIcon fishicon;
        /// <summary>
        /// Index into player.fishdata.fish for the fish in this slot, or -1 when the slot is empty.
        /// </summary>
        int FishIndex;

        
        ThisFish.CountdownTimer countdown;


        FishTray.SelectNewFishManager selectnewfishmanager;

        Tank.TankSize tanksize;
        PlayerDir.AquariumState.AquariumPack REF_aquariumpack;
        /// <summary>
        /// The pack's sub-index this panel shows; every pack query and change is made with it.
        /// </summary>
        int Slot;
        public CurrentFishState(Player player, PlayerDir.AquariumState.AquariumPack aquariumpack, int SubIndexPressed)
        {
            Slot = SubIndexPressed;
            FishIndex = aquariumpack.GetFishInHere(SubIndexPressed);
            REF_aquariumpack = aquariumpack;

            ConnectToInternetMessage = new TankViewer.IkeaTankBuy.BuyDes(SEngine.Localization.Localization.GetText(2135).ToUpper(), false);
            ConnectMessagelerper = new SEngine.LerpHandler_Float();



            selectnewfishmanager = new FishTray.SelectNewFishManager();

            tanksize = TankSetHolder.GetTankLayoutToTankSize(aquariumpack.tanklayout);
            


            Create(player);
        }



        void Create(Player player)
        {
            fishicon = new ThisFish.FishInTankIcon(FishIndex, player);


            int VL =0;
            if (FishIndex > -1)
            {
                // This is the coin amount the timer shows. The tank size is turned back into a
                // layout for getHrs. For example, if getHrs gives 12 and GetAquariumV gives 1.5,
                // then (int)(12 * 2) = 24 and 24 * 1.5 = 36.
                VL = (int)((int)(PlayerDir.AquariumState.AquariumPack.getHrs(Tank.TankData.GetTankSizeToTankLayout(tanksize)) * 2) * player.fishdata.fish[FishIndex].GetAquariumV(player));
            }
            countdown = new ThisFish.CountdownTimer(REF_aquariumpack, Slot, FishIndex, VL);

            
            
            buttonpanel = new ThisFish.ButtonPanel(player, FishIndex, countdown.CanCollect);
            // The remove button starts green and turns gray when any slot of the pack holds a
            // fish, so it stays green only for an empty pack.
            buttonpanel.remove.SetGreenAquarium();
            for (int i = 0; i < REF_aquariumpack.FishIndexes.Length; i++)
            {
                if (REF_aquariumpack.FishIndexes[i] > -1)
                {
                    buttonpanel.remove.SetGrayAquarium();
                }
            }




            // Create makes new child objects each time, so they must be positioned again before
            // they are drawn.
            SetPositionsOnRotte();
        }


        public void Exit()
        {
            // Starts sliding the message out toward 1. Exiting lets the update hide the message
            // once the lerp arrives.
            ConnectMessagelerper.SetLerp(false, 0 , 1, 3, true);
            Exiting = true;
        }



        /// <summary>
        /// Returns true only on the frame a fish from the collection is placed in the slot.
        /// RemoveTanks reports a confirmed tank removal.
        /// </summary>
        public bool UpdteCurrentFishState(Player player, float DeltaTime, Vector2 PanelOffset, out bool RemoveTanks)
        {
            if (SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotte();
            }

            countdown.UpdateCountdownTimer();


            bool RemovePressed;
            // Hit tests use the same fishicon-relative offset as DrawCurrentFishState, so taps
            // line up with the drawn buttons. A true result is a main-button press: collect when
            // the timer is done, otherwise open the placement panel.
            if (buttonpanel.UpdateButtonPanel(player, DeltaTime, countdown.CanCollect, FishIndex, PanelOffset + fishicon.vLocation + buttonpanel.panelOffset, out RemovePressed))
            {
                if (countdown.CanCollect)
                {
                    // The pack is asked again before paying. If it declines, no coins are given
                    // and the connect message slides in instead.
                    if (REF_aquariumpack.GetIsReadyToCollect(Slot, true))
                    {
                        REF_aquariumpack.CollectMoneyFromFishTank(Game1.timemanager, player, Slot);
                        // The coins are hours * 2 * the fish's aquarium value, truncated. The same
                        // amount is recomputed below as money for analytics.
                        player.inventory.GiveCoins((int)(PlayerDir.AquariumState.AquariumPack.getHrs(REF_aquariumpack.tanklayout) * 2 * player.fishdata.fish[FishIndex].GetAquariumV(player)));

                        int money = (int)(PlayerDir.AquariumState.AquariumPack.getHrs(REF_aquariumpack.tanklayout) * 2 * player.fishdata.fish[FishIndex].GetAquariumV(player));


                        Utils.Analytics_Folder.AquariumAnalytics.AnalyticsCollectForThisFish(player, money, FishIndex);

                        player.SaveThisPlayer();
                    }
                    else
                    {
                        Exiting = false;
                        ConnectMessagelerper.SetLerp(true, 1, 0, 3, true);
                        // Showing the message closes an open fish summary, so the two are not up
                        // together.
                        PleaseConnectToNet = true;

                        if (selectnewfishmanager.usefishsummary != null && selectnewfishmanager.usefishsummary.Active)
                        {
                            selectnewfishmanager.usefishsummary.Active = false;
                        }
                    }


                    // The panel is rebuilt after either outcome, so the timer and buttons show the
                    // slot's new state.
                    Create(player);
                }
                else
                {
                    selectnewfishmanager.OpenFishPlacementPanel(tanksize, player, FishIndex > -1, false, false);
                }
            }


            if (PleaseConnectToNet)
            {
                ConnectMessagelerper.UpdateLerpHandler(DeltaTime);
                // The message is hidden only after an outgoing slide finishes. An incoming slide
                // keeps it visible.
                if (Exiting && ConnectMessagelerper.Value == ConnectMessagelerper.TargetValue)
                {
                    PleaseConnectToNet = false;
                }

                // If a summary opens while the message is up, the message is sent out.
                if (selectnewfishmanager.usefishsummary != null && selectnewfishmanager.usefishsummary.Active)
                {
                    Exit();
                }
            }


            // With a gray button (some slot holds a fish), a remove press opens the placement
            // panel with its last flag set instead of taking the tank-removal path. The press is
            // then cleared, so the removal check below cannot fire.
            if (buttonpanel.remove.color == "gray")
            {
                if (RemovePressed)
                {
                    selectnewfishmanager.OpenFishPlacementPanel(tanksize, player, true, false, true);
                }
                RemovePressed = false;
            }


            RemoveTanks = false;
            // This can only still be true with a green button, that is, an empty pack.
            if (RemovePressed)
            {
                selectnewfishmanager.OpenFishPlacementPanel(tanksize, player, true, true, false);
            }


            bool removetank;
            int FinishedSelection = selectnewfishmanager.UpdateSelectNewFishManager(DeltaTime, player, PanelOffset, out removetank);
            // RemoveTanks needs both the manager's flag and an open summary marked IsRemoveTank.
            if (removetank && selectnewfishmanager.usefishsummary != null && selectnewfishmanager.usefishsummary.IsRemoveTank)
            {
                RemoveTanks = true;
            }

            // A value above -1 is a finished choice: either a confirmed sell or an index into
            // player.collection.collectionentries.
            if (FinishedSelection > -1)
            {
                if (selectnewfishmanager.IsConfirmSell)
                {
                    // The sell cost is paid only when the slot holds a fish. AddFish with -1
                    // empties the slot, and FishIndex is read back from the pack.
                    if (REF_aquariumpack.GetFishInHere(Slot) > -1)
                    {
                        player.inventory.GiveCoins(player.fishdata.GetSellCost(REF_aquariumpack.GetFishInHere(Slot), player.livestats.hookbaitdata, player, false));
                        REF_aquariumpack.AddFish(-1, Game1.timemanager, Slot);

                        selectnewfishmanager.Exit();



                        FishIndex = REF_aquariumpack.GetFishInHere(Slot);
                        Create(player);
                    }
                }
                else if (player.collection.collectionentries[FinishedSelection].tryToRemoveOneFish())
                {
                    // This runs only if one fish could be taken from that collection entry;
                    // otherwise the choice leaves the slot unchanged.
                    player.trades.ScrubTrades(player, player.exlaims);

                    REF_aquariumpack.AddFish(FinishedSelection, Game1.timemanager, Slot);
                    player.SaveThisPlayer();

                    selectnewfishmanager.Exit();


                    FishIndex = REF_aquariumpack.GetFishInHere(Slot);
                    Create(player);
                    // The only path that returns true.
                    return true;
                }
            }






            return false;
        }



        public void DrawCurrentFishState(Vector2 PanelOffset)
        {
            buttonpanel.DrawButtonPanel(PanelOffset + fishicon.vLocation + buttonpanel.panelOffset);
            fishicon.DrawFishInTankIcon(PanelOffset);
            // The timer uses the button panel's offset, moved 5 px up.
            countdown.DrawCountdownTimer(PanelOffset + fishicon.vLocation + buttonpanel.panelOffset + new Vector2(0, -5));
            selectnewfishmanager.DrawSelectNewFishManager(PanelOffset);
            if (PleaseConnectToNet)
            {
                Vector2 offst = PanelOffset;
                // For example, a Value of 0.5 draws the message 512 to the right of the panel
                // offset.
                offst.X += ConnectMessagelerper.Value * 1024f;
                ConnectToInternetMessage.DrawBuyDes(offst + ExtraOffset, 1f);
            }
        }





        public void SetPositionsOnRotte()
        {
           // The message is repositioned only while shown. ExtraOffset puts it 170 below the panel
           // offset.
           if(PleaseConnectToNet) { ConnectToInternetMessage.SetPositionsOnRotate(); }
            ExtraOffset = new Vector2(0, 170f);
           


            buttonpanel.SetPositionsOnRotate();
            fishicon.SetPositionsOnRotate();
            countdown.SetPositionsOnRotate();
            selectnewfishmanager.SetPositionsOnRotate();
        }

    }
}
