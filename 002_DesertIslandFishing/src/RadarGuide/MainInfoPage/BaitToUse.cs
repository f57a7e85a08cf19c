/*
 * Builds and runs the radar page row that recommends a bait for one fish, showing a bait portrait
 * and a button. RadarCalculator.IsRightBait fills BaitType. A value of -1 puts the row into a
 * locked state that a video advert unlocks; otherwise the button either equips a bait the player
 * holds or points to buying it. UpdateBaitToUse returns true only when that buy path is clicked,
 * and uses its out flags to ask the caller to rebuild the row or redo its layout.
 */
using DesertIslandFishing.RadarGuide.MainInfoPage.UseThis;
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Localization = SEngine.Localization;

namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    class BaitToUse
    {
        private UseThisThing usethis;
        private SimplePortraitObject simpleimage;

        /// <summary>
        /// True when the player holds the bait, so a click equips it instead of reporting a
        /// purchase click.
        /// </summary>
        private bool HasBaitToSwitchTo;

        public int BaitType;

        /// <summary>
        /// Set whenever BaitType is -1; it routes updates and clicks through unlockwithadvert.
        /// </summary>
        private bool IsUltraRareLocked = false;

        private UnlockBaitWithAdvert unlockwithadvert;

        public BaitToUse(int FishIndex, Player player)
        {
            // Tests RevealeBasicBait: before that tutorial completes, generic text is shown and
            // the button is blocked.
            bool HasCaughtRadar = player.stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.RevealeBasicBait);

            bool OtherBait = false;
            bool HasRightBait = RadarCalculator.IsRightBait(player, FishIndex, ref BaitType, out OtherBait);

            string UseStr = " ";

            if (BaitType == -1)
            {
                UseStr = Localization.Localization.GetText(2122);

                IsUltraRareLocked = true;
                unlockwithadvert = new UnlockBaitWithAdvert(true);
            }
            else
            {
                UseStr = String.Format(Localization.Localization.GetText(2088), player.livestats.hookbaitdata.Baits[BaitType].GetName());

                if (!HasCaughtRadar)
                {
                    UseStr = Localization.Localization.GetText(2090).ToUpper();
                }
            }

            usethis = new UseThisThing(HasRightBait, UseStr, false);

            // SetUpAdverts must run after usethis exists, because it rewrites usethis text and
            // replaces the unlockwithadvert made above with one matching current advert
            // availability.
            if (BaitType == -1)
            {
                SetUpAdverts();
            }
            else if (player.inventory.hookinventory.GetNumberHeld(true, BaitType, true) > 0)
            {
                usethis.minibuttonpanel.SetUpAsSwitchToEquip();
                HasBaitToSwitchTo = true;
            }
            else
            {
                usethis.minibuttonpanel.SetUpAsSBuyInShop();
            }

            if (!HasCaughtRadar)
            {
                usethis.minibuttonpanel.BlockButton();
            }

            simpleimage = new SimplePortraitObject();
            simpleimage.SetAsBait(BaitType, player);


        }

        /// <summary>
        /// Both branches lock the row and differ only in the text shown and the readiness passed to
        /// UnlockBaitWithAdvert. The button is then put into watch-video mode from a fresh
        /// availability check.
        /// </summary>
        private void SetUpAdverts()
        {
            bool IsAdvertReady = SpringAdvert.AdvertManager.ThereAreVideoAdsToShow();
            if (IsAdvertReady == false)
            {
                string BaitName = Localization.Localization.GetText(2123);

                IsUltraRareLocked = true;
                unlockwithadvert = new UnlockBaitWithAdvert(IsAdvertReady);
                usethis.SetNewString(BaitName);
            }
            else
            {
                string BaitName = Localization.Localization.GetText(2122);

                IsUltraRareLocked = true;
                unlockwithadvert = new UnlockBaitWithAdvert(IsAdvertReady);
                usethis.SetNewString(BaitName);
            }
            usethis.minibuttonpanel.SetAsUltraRareBaitWatchVideo(SpringAdvert.AdvertManager.ThereAreVideoAdsToShow());
        }

        /// <summary>
        /// Locked rows update the advert unlock first. On success, the hero button swaps in new
        /// text while any other success sets RemakeThis so the caller rebuilds the row; a timeout
        /// re-runs SetUpAdverts to refresh availability. SetPosOnRotate is raised whenever the
        /// layout changed.
        /// </summary>
        public bool UpdateBaitToUse(Vector2 Offset, Player player, float DeltaTime, out bool RemakeThis, out bool SetPosOnRotate)
        {
            bool HasClicked = false;

            SetPosOnRotate = false;
            RemakeThis = false;
            if (IsUltraRareLocked)
            {
                bool IsTimeOut = false;

                if (unlockwithadvert.UpdateUnlockBaitWithAdvert(out IsTimeOut, player, out bool OverHeroButton))
                {
                    if (OverHeroButton)
                    {
                        string BaitName = Localization.Localization.GetText(1527).ToUpper();

                        usethis = new UseThisThing(false, BaitName, false);
                        SetPosOnRotate = true;
                    }
                    else
                    {
                        RemakeThis = true;
                        SetPosOnRotate = true;
                    }
                    SetPosOnRotate = true;

                }
                else if (IsTimeOut)
                {
                    SetUpAdverts();
                    SetPosOnRotate = true;
                }


            }
            // On a button click, a locked row tries to play the video and a held bait is equipped
            // and ticked; only otherwise does the method return true.
            if (usethis.UpdateUseThisThing(Offset, player, DeltaTime))
            {
                if (IsUltraRareLocked)
                {
                    unlockwithadvert.TryToPlayVideo();
                }
                else if (HasBaitToSwitchTo)
                {
                    player.inventory.hookinventory.SetSelectedBait(BaitType);
                    usethis.SetToTick();
                }
                else
                {
                    HasClicked = true;
                }
            }

            return HasClicked;
        }

        public void DrawBaitToUse(Vector2 Offset)
        {
            usethis.DrawUseThisThing(Offset);

            // The portrait is placed at the button's location plus its portrait offset.
            simpleimage.DrawSimplePortraitObject(usethis.vLocation + usethis.PortraitOffset + Offset);
        }

        public void SetPositionsOnRotate(ref float XHeight, Player player)
        {
            simpleimage.SetPositionsOnRotate();
            usethis.SetPositionsOnRotate(ref XHeight);
        }
    }
}
