/*
 * Shows a message panel that slides in and out sideways, with an accept button and, when
 * confirming a sale, a cancel button. The constructor picks the message from its flags and the
 * selected fish. The owner then calls UpdateUseFishSummary each frame, acts when it returns true,
 * and reads FX for the chosen fish. Exit starts the slide out, and Active turns false when the
 * slide ends, after which nothing updates or draws.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.FishTray;
using DesertIslandFishing.PlayerDir.AquariumState;
using DesertIslandFishing.TackleBox.ProductPage;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using System;
using System.Collections.Generic;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.placeSummary
{
    class UseFishSummary
    {
        BuyDes buydes;
        LerpHandler_Float lerper;
        public bool Active;
        Vector2 ExtraOffset;
        Vector2 BuyButtonOffset;
        AmazBuyButton Button;
        AmazBuyButton CancelButton;
        public int FX;
        internal bool Exiting;
        bool SkipButtonDraw;
        internal bool IsRemoveTank;

        /// <summary>
        /// Message priority is remove tank, blocked removal, confirm sell, a real selected fish,
        /// and otherwise, unless this follows a deselect, a message shown without a button. A
        /// deselect with no fish leaves Active false.
        /// </summary>
        public UseFishSummary(int FishIndex, Player player, List<FishEarnPair> fishentries,bool IsConfirmSell, TankSize tanksize, bool WasDeslect, bool IsConfirmSellTank =false, bool IsBlockSellTank =false)
        {
            Active = false;
            string text = "";
            SkipButtonDraw = false;

            if (IsConfirmSellTank)
            {
                IsRemoveTank = true;
                Active = true;
                text = SEngine.Localization.Localization.GetText(2051);
            }
            else if (IsBlockSellTank)
            {
                Active = true;
                text = SEngine.Localization.Localization.GetText(2078);
                SkipButtonDraw = true;
            }
            else if (IsConfirmSell)
            {
                Active = true;
                text = SEngine.Localization.Localization.GetText(1927);
            }
            else if (FishIndex > -1 && fishentries[FishIndex].FishIndex > -1)
            {
                FX = fishentries[FishIndex].FishIndex;
                Active = true;
                text = SEngine.Localization.Localization.GetText(1925);
                // The multiplier is twice the layout's hours, truncated: 3 hours gives 6, so
                // earnings of 12.5 show as $75.
                int TankDurationMultiplier = (int)(AquariumPack.getHrs(TankData.GetTankSizeToTankLayout(tanksize)) * 2f);
                text = string.Format(text, (player.fishdata.fish[fishentries[FishIndex].FishIndex].GetFishName()), "$" + (int)(fishentries[FishIndex].Earnings* TankDurationMultiplier), TankDurationMultiplier);
            }
            else if (!WasDeslect)
            {
                Active = true;
                text = SEngine.Localization.Localization.GetText(2030);
                SkipButtonDraw = true;
            }

            buydes = new BuyDes(text,false);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3);
            Button = new AmazBuyButton(true);
            if (IsConfirmSell)
            {
                Button.SetToOK();
                CancelButton = new AmazBuyButton(false);
                CancelButton.SetUpAsCancel();
            }

            SetPositionsOnRotate();
        }

        public void Exit()
        {
            lerper.SetLerp(false, 0, 1, 3, true);
            Exiting = true;
        }

        public bool UpdateUseFishSummary(float DeltaTime, Player player, Vector2 Offset)
        {
            bool FireAcceptance = false;
            if (Active)
            {
                // A lerper.Value of 1 shifts the panel 1024 to the right; the offset is taken
                // before this frame's lerp update.
                Offset.X += lerper.Value * 1024f;
                lerper.UpdateLerpHandler(DeltaTime);
                if (!Exiting)
                {
                    // Panels flagged SkipButtonDraw never accept, because their button is neither
                    // updated nor drawn.
                    if (!SkipButtonDraw)
                    {
                        FireAcceptance = Button.UpdateAmazBuyButton(player, Offset + ExtraOffset + BuyButtonOffset, DeltaTime, false);
                    }
                }
                else
                {
                    if (lerper.Value == lerper.TargetValue)
                    {
                        Active = false;
                    }
                }

                // Cancel only starts this panel's exit; it never makes the method return true.
                if (CancelButton != null)
                {
                    bool FireCancel = CancelButton.UpdateAmazBuyButton(player, Offset + ExtraOffset - BuyButtonOffset, DeltaTime, false);
                    if (FireCancel)
                    {
                        Exit();
                    }
                }

            }

            return FireAcceptance;
        }

        public void DrawUseFishSummary(Vector2 Offset)
        {
            if (Active)
            {
                Offset.X += lerper.Value * 1024f;
                buydes.DrawBuyDes(Offset + ExtraOffset, 1);
                if (!SkipButtonDraw)
                {
                    Button.DrawAmazBuyButton(Offset + ExtraOffset + BuyButtonOffset);
                }
                if (CancelButton != null)
                {
                    CancelButton.DrawAmazBuyButton(Offset + ExtraOffset - BuyButtonOffset);
                }
            }
        }

        /// <summary>
        /// Does nothing for an inactive summary.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            if (Active)
            {
                buydes.SetPositionsOnRotate();
                // With a cancel button, OK sits 150 right of the shared anchor and Cancel 150 left
                // of it; otherwise OK is centred.
                ExtraOffset = new Vector2(0, 170f);
                Button.SetPositionsOnRotate(new Vector2(512f, 270f), false);
                BuyButtonOffset = Vector2.Zero;

                if (CancelButton != null)
                {
                    CancelButton.SetPositionsOnRotate(new Vector2(512f, 270f), false);
                    BuyButtonOffset = new Vector2(150f, 0);
                }
            }
        }

    }
}
