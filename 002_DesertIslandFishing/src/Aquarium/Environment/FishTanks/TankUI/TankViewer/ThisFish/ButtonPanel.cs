/*
 * Holds the main action button and a long remove button for one slot. The main button's role comes
 * from the slot: add when FishIndex is -1, sell while the fish's timer runs, and collect when the
 * timer is done. UpdateButtonPanel relabels the button only when the caller's CanCollect differs
 * from the stored one. It returns a main-button press as its result and reports a remove press
 * through its out value.
 */
using System;
using System.Collections.Generic;
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.ThisFish
{
    class ButtonPanel
    {
        List<AmazBuyButton> buttons;

        public LongButton remove;

        bool CanCollect;
        /// <summary>
        /// The collect amount in the label. It is set only when CanCollect flips to true in
        /// UpdateButtonPanel. For example, an aquarium value of 1.5 gives (int)(24 * 1.5) = 36.
        /// </summary>
        int CLCT;

        internal Vector2 panelOffset;
        public ButtonPanel(Player player, int FishIndex, bool _CanCollect)
        {
            remove = LongButton.LongRemoveAquarium(SEngine.Localization.Localization.GetText(2049));


            buttons = new List<AmazBuyButton>();
            AmazBuyButton AddButton = new AmazBuyButton( false);
            AddButton.SetUpAsSpend(100, true, player);
            buttons.Add(AddButton);


            // An empty slot keeps a sell cost of 0; otherwise the cost comes from the player's
            // fish data.
            int SellCst = 0;
            if (FishIndex > -1)
            {
                SellCst = player.fishdata.GetSellCost(FishIndex, player.livestats.hookbaitdata, player, false);
            }
            SetCollectMoney(_CanCollect, SellCst, FishIndex);
        }


        public bool UpdateButtonPanel(Player player, float DeltaTime, bool _CanCollect, int FishIndex, Vector2 Offset, out bool RemoveTanks)
        {
            bool Sell = false;



            // The label is rebuilt only on a change in CanCollect, not on every frame.
            if (CanCollect != _CanCollect)
            {
                CanCollect = _CanCollect;

                if (!CanCollect)
                {

                    int SellCst = 0;
                    if (FishIndex > -1)
                    {
                        SellCst = player.fishdata.GetSellCost(FishIndex, player.livestats.hookbaitdata, player, false);
                    }
                    SetCollectMoney(_CanCollect, SellCst, FishIndex);

                }
                else
                {
                    CLCT = (int)(24 * player.fishdata.fish[FishIndex].GetAquariumV(player));
                    SetCollectMoney(CanCollect, 0, FishIndex);
                }

            }

            for (int i = 0; i < buttons.Count; i++)
            {
                // Only one button is ever added, in the constructor, so Sell is that button's
                // press.
                Sell = buttons[i].UpdateAmazBuyButton(player, Offset, DeltaTime, false);
            }

            RemoveTanks = remove.Update(player, DeltaTime, Offset);


            return Sell;
        }

        void SetCollectMoney(bool _CanCollect, int SellCst, int FishIndex)
        {
            CanCollect = _CanCollect;

            // The add path leaves the layout alone. The sell and collect paths apply the layout
            // again after relabelling.
            if (FishIndex == -1)
            {
                buttons[0].SetToAdd();
            }
            else
            {
                if (!CanCollect)
                {
                    buttons[0].AddTextt("SELLL FISH");
                    buttons[0].SetToBigSell(true, SellCst);
                    SetPositionsOnRotate();
                }
                else
                {
                    buttons[0].AddTextt("COLLECT $" + CLCT);
                    buttons[0].SetToCollect();
                    SetPositionsOnRotate();
                }
            }
        }



        public void DrawButtonPanel(Vector2 Offset)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawAmazBuyButton(Offset);
            }

            remove.Draw(Offset);
        }


        public void SetPositionsOnRotate()
        {
            // CurrentFishState uses this offset for both hit tests and drawing.
            panelOffset = new Vector2(0, -25f);

            for (int i = 0; i < buttons.Count; i++)
            {
                if (!SEngine.Orientation.IsLandscape)
                {
                    // In portrait, positions scale with the width multiplier; in landscape they
                    // are fixed.
                    buttons[i].SetPositionsOnRotate(new Vector2(180 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 20 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant));
                }
                else
                {
                    buttons[i].SetPositionsOnRotate(new Vector2(150, 20));
                }
            }

            if (!SEngine.Orientation.IsLandscape)
            {
                remove.position = new Vector2(159 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 30 + 30 * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
                remove.SetPositionsOnRotate();
            }
            else
            {
                remove.position = new Vector2(129, 60);
                remove.SetPositionsOnRotate();
            }
        }
    }
}
