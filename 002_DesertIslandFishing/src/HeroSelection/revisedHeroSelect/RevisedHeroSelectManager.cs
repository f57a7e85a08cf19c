/*
 * Wraps the hero tile row with a background and a pop-up for heroes that cannot be picked yet.
 * Each update first advances any open pop-up, then always updates the row. A click on a locked
 * hero is swallowed and replaced by a pop-up, and ForceSetPosOnRot is raised. Drawing is split:
 * the row is drawn in DrawRevisedHeroSelectManager and the pop-up in PostDraw, so the pop-up can
 * be drawn over other content.
 */
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI.Spender;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using TaldeVan;
using System;

namespace DesertIslandFishing.HeroSelection.revisedHeroSelect
{
    class RevisedHeroSelectManager
    {
        PortraitBackGround BG;
        public PortraitListHolder portraitmanager;
        InformativePopUp popup;
        bool PopUpActive;
        /// <summary>
        /// Set only when the pop-up offers an in-app purchase. While set, a purchase press in the
        /// pop-up unlocks the hero recorded in player.livestats.hr.
        /// </summary>
        bool WaitingForUnlock;
        public RevisedHeroSelectManager(Player player, bool BlockAllLockedCharacters, DesertIslandFishing.Post_Data.Hero_Or_FriendName herooverride = DesertIslandFishing.Post_Data.Hero_Or_FriendName.None)
        {
            BG = new PortraitBackGround();
            portraitmanager = new PortraitListHolder(player, BlockAllLockedCharacters, herooverride);
        }

        public Post_Data.Hero_Or_FriendName UpdateRevisedHeroSelectManager(float DeltaTime, Player player, Vector2 Offset, TaldeVanManager taldeVanmanager,out bool ForceSetPosOnRot, bool BlockHeroSelect, bool AllowSelectWithController)
        {
            ForceSetPosOnRot = false;
            if (PopUpActive)
            {
                bool ransomPressed = false;
                bool IAPPressed;
                bool ShouldClosePopUp = popup.UpdateInformativePopUp(DeltaTime, Offset, player, ref ransomPressed, taldeVanmanager, out IAPPressed);

                if(IAPPressed&&WaitingForUnlock)
                {
                    // The purchase goes through the hero container using the player object, not
                    // the hero shown in the pop-up.
                    player.herocontainer.PurchaseIAPhero(player);
                }

                if(ShouldClosePopUp)
                {
                    PopUpActive = false;
                }
            }
            // The row is still updated while a pop-up is open, so tiles keep animating underneath.
            BG.UpdatePortraitBackGround();
            Post_Data.Hero_Or_FriendName HeroClicked= portraitmanager.UpdatePortraitListHolder(player, Offset, DeltaTime, AllowSelectWithController);
            // When BlockHeroSelect is true, the clicked hero is returned without the unlock check
            // and no pop-up is created.
            if ((HeroClicked != Post_Data.Hero_Or_FriendName.None)&&!BlockHeroSelect)
            {
                if(!(player.herocontainer.IsThisHeroUnlocked(HeroClicked, player)))
                {
                    CreatePopUp(HeroClicked, player);
                    HeroClicked = Post_Data.Hero_Or_FriendName.None;
                    // The click is cleared so the caller does not switch to a locked hero. The out
                    // flag tells the caller a pop-up was just opened.
                    ForceSetPosOnRot = true;
                }


                
            }
            return HeroClicked;
        }

        void CreatePopUp(Post_Data.Hero_Or_FriendName heroname, Player player)
        {
            // Locked heroes get the merchant text placed lower, at 90. Any other status gets the
            // hero's name followed by a note that fish are needed.
            HeroUnlockStatus status = player.herocontainer.GetStatus(heroname);

            string CenterText = " ";
            int YPos = 80;
            if(status==HeroUnlockStatus.IsLocked)
            {
                YPos = 90;
                CenterText = Localization.GetText(TextID.SevenDayMerchOrRandom);

                if (FlagSettings.HasIAP)
                {
                    // The extra unlock-random line is only appended when in-app purchases are
                    // enabled and CoralPerson is already unlocked.
                    if (player.herocontainer.IsThisHeroUnlocked(Post_Data.Hero_Or_FriendName.CoralPerson, player))
                    {
                        CenterText += "~~" + Localization.GetText(TextID.UnlockRandom).ToUpper();
                    }
                }
            }
            else
            {
                CenterText = Post_Data.FakeFriends.GetName(heroname) + " " + Localization.GetText(TextID.NeedsFishToAccess);
            }
            PopUpActive = true;
            // The whole message is upper-cased, including any name taken from FakeFriends.
            popup = new InformativePopUp(CenterText.ToUpper(), player);
            // A spend panel is only added for a locked hero when CoralPerson is unlocked and
            // in-app purchases are enabled. It is placed at YPos plus 10, which is 100 in this
            // branch.
            if (status==HeroUnlockStatus.IsLocked&&player.herocontainer.IsThisHeroUnlocked(Post_Data.Hero_Or_FriendName.CoralPerson, player))
            {
           

                if (FlagSettings.HasIAP)
                {
                    SpenderManager ss = new SpenderManager(YPos + 10, false, player);
                    popup.AddSpend(ss, player);
                    player.livestats.hr = heroname;
                    WaitingForUnlock = true;
                }
            }
        }

        public void DrawRevisedHeroSelectManager(Vector2 Offset)
        {
            portraitmanager.DrawPortraitListHolder(Offset);
        }

        public void PostDraw(Vector2 Offset)
        {
            if (PopUpActive)
            {
                popup.DrawInformativePopUp(Offset, false,false);
            }
        }

        public float GetHorizontalDragForHeros()
        {
            return portraitmanager.GetHorizontalDragForHeros();
        }

        public void SetPositionsOnRotate(float YBase,out float NewYBase)
        {
            // The row is laid out first, because its tile height sizes the background.
            portraitmanager.SetPositionsOnRotate(YBase, out NewYBase,out float ScaleY);
            BG.setPositionsOnRotate(YBase,ScaleY);
        }
    }
}
