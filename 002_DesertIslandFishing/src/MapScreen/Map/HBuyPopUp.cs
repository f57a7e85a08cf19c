/*
 * Decides, when a hero is chosen on the map, whether to show a purchase or information popup, and
 * runs that popup until it closes. The constructor picks the text from the hero and its unlock
 * status. It attaches a spender when in-app purchases are enabled and the CoralPerson hero is
 * unlocked, and it reports through the ref flag whether a popup is shown. Each frame
 * UpdateHBuyPopUp drives the wrapped InformativePopUp, and a completed purchase unlocks the hero
 * and starts a fade to the item-give state. The update returns true once no popup is active.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.GeneralUI.Spender;
using SEngine.Localization;
using DesertIslandFishing.HeroSelection.revisedHeroSelect;
using TaldeVan;


namespace DesertIslandFishing.MapScreen.Map
{
    class HBuyPopUp
    {

        InformativePopUp popup;
        
        /// <summary>
        /// Set only when a spender is attached, so only a spender-backed popup triggers the hero
        /// unlock.
        /// </summary>
        bool WaitingForUnlock;
        public bool Purchased;
        bool PopUpActive;

        public HBuyPopUp(Post_Data.Hero_Or_FriendName heroname, Player player, ref bool PopUpIsActive)
        {
            HeroUnlockStatus status = player.herocontainer.GetStatus(heroname);
            string text = " ";
            // Passed to the spender plus 10: it is 80 by default and 390 for locked heroes, so a
            // locked hero's spender value is 400.
            int DistanceUpArrowShouldBeFromBottem = 80;

            if (heroname == Post_Data.Hero_Or_FriendName.TreasureHunter)
            {
                //popup is not needed
            }
            else if (heroname == Post_Data.Hero_Or_FriendName.Eric)
            {
                if (status == HeroUnlockStatus.IsLocked)
                {
                    text = Localization.GetText(2041);
                    popup = new InformativePopUp(text.ToUpper(), player);
                    PopUpIsActive = true;
                    PopUpActive = true;
                }
            }
            else
            {
                // Locked and revealed-but-locked heroes share the locked text. The extra line
                // joined with "~~" is added only when in-app purchases are enabled and the
                // CoralPerson hero is unlocked.
                if (status == HeroUnlockStatus.IsLocked || status == HeroUnlockStatus.IsRevealed_butStillLocked)
                {
                    DistanceUpArrowShouldBeFromBottem = 390;
                    text = Localization.GetText(1439);

             
                    if (FlagSettings.HasIAP)
                    {
                        if (player.herocontainer.IsThisHeroUnlocked(Post_Data.Hero_Or_FriendName.CoralPerson, player))
                        {
                            text += "~~" + Localization.GetText(1699).ToUpper();
                        }
                    }

                }
                else
                {
                    text = Post_Data.FakeFriends.GetName(heroname) + " " + Localization.GetText(1440);
                }

                // A popup is created for every hero except TreasureHunter and Eric, but it is
                // shown only when the checks below mark it active.
                popup = new InformativePopUp(text.ToUpper(), player);

                // An unlocked hero's popup is built but never activated, so the update returns
                // true at once.
                if (status == HeroUnlockStatus.IsLocked || status == HeroUnlockStatus.IsRevealed_butStillLocked)
                {
                    if (player.herocontainer.IsThisHeroUnlocked(Post_Data.Hero_Or_FriendName.CoralPerson, player))
                    {

                        if (FlagSettings.HasIAP)
                        {
                            SpenderManager s = new SpenderManager(DistanceUpArrowShouldBeFromBottem + 10, false, player);
                            popup.AddSpend(s, player);

                            // The hero is recorded on the player's live stats before any purchase
                            // is made.
                            player.livestats.hr = heroname;
                            WaitingForUnlock = true;

                            popup.SetHighText();
                        }

                        PopUpIsActive = true;
                        PopUpActive = true;
                    }
                }
            }

       
            // Layout runs only when the caller's flag is true after the branches above.
            if (PopUpIsActive)
            {
                SetPositionsOnRotate(player);
            }
        }
        public bool UpdateHBuyPopUp(float DeltaTime, Vector2 Offset, Player player, TaldeVanManager taldeVanmanager)
        {
            if (PopUpActive)
            {
                bool a = false; bool exitnow = false;
                // The popup's exit-screen flag is not used further here.
                exitnow = popup.UpdateInformativePopUp(DeltaTime, Offset, player, ref a, taldeVanmanager, out Purchased);
                
                if (Purchased)
                {
                    if (WaitingForUnlock)
                    {
                       player.herocontainer.PurchaseIAPhero(player);
                        Game1.SetNextGameState(GAMESTATE.GiveItemSetUp);
                        Game1.screenfade.BeginFade(true);
                    }
                }

                // Once inactive, the popup is no longer updated and the return value becomes true.
                if (exitnow == true)
                {
                    PopUpActive = false;
                }
            }

            return !PopUpActive;
        }

        public void DrawHBuyPopUp(Vector2 Offset)
        {
            popup.DrawInformativePopUp(Offset);
        }
        public void SetPositionsOnRotate(Player player)
        {
            popup.SetPositionsOnRotate(player);
            // Example: with high text and TopSpace 0, the text ends at 200 - 140 - 60 = 0.
            popup.TextLocation.Y -= 60;
        }
    }
}
