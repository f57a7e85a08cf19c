/*
 * Shows a waiting message while a store purchase is pending, then shows the outcome. After a tap,
 * it may move to the character-swap state for character packs. It must be updated every frame
 * while active. First it polls iapmanager until GetisStillWaiting is false. Then it maps the
 * PurchaseState to a message and a success or error style, runs ShopManager.CheckPurchases and
 * saves the player. After a 0.5 pause, a tap either starts the fade and the swap or deactivates
 * it. While active it clears all player input on every update.
 */
using System;
using DesertIslandFishing.PalmPilot.Options.LanguageSelect;
using TaldeVan.Purchase;
using SEngine.Localization;

namespace DesertIslandFishing.PalmPilot.Shop
{
    class IAPPleaseWait
    {
        SwitchingLanguage WaitRendere;
        /// <summary>
        /// Becomes false only after the result has been dismissed by a tap.
        /// </summary>
        bool Active;




        /// <summary>
        /// True until the manager stops reporting a pending purchase.
        /// </summary>
        bool Waiting;
        /// <summary>
        /// Countdown before a tap can dismiss the result. It is set to 0.5 when the result arrives.
        /// </summary>
        float Time;


        /// <summary>
        /// Set only for Purchased and AlreadyOwned, so a failed purchase never triggers the
        /// character swap.
        /// </summary>
        bool WasSuccess;

        DesertIslandFishing.PlayerDir.SData.ThisShopIconType thisShopIconType;
        public IAPPleaseWait(DesertIslandFishing.PlayerDir.SData.ThisShopIconType _thisShopIconType)
        {
            thisShopIconType = _thisShopIconType;
            Active = true;
            WaitRendere = new SwitchingLanguage();
            SetPositionsOnRotate();

            Waiting = true;

            WasSuccess = false;
        }
        public bool IsActive()
        {
            return Active;
        }
        public void UpdateIAPPleaseWait(float DeltaTime, Player player, TaldeVan.TaldeVanManager iapmanager)
        {
            if (Active)
            {

                if (Waiting)
                {

                    if (!iapmanager.GetisStillWaiting())
                    {
                        PurchaseState result;
                        // The overload with an out parameter reads the final state once the
                        // parameterless call has reported completion.
                        iapmanager.GetisStillWaiting( out result);

                        Waiting = false;
                        Time = 0.5f;

                        switch (result)
                        {
                            case PurchaseState.Purchased:
                                WaitRendere.SetNewText(SEngine.Localization.Localization.GetText(Localization.Text.THANKYOU).ToUpper());
                                WaitRendere.SetSuccess();
                                WasSuccess = true;
                                break;
                            // AlreadyOwned is handled exactly like Purchased, so it also shows
                            // thanks and can trigger the swap.
                            case PurchaseState.AlreadyOwned:
                                WaitRendere.SetNewText(SEngine.Localization.Localization.GetText(Localization.Text.THANKYOU).ToUpper());
                                WaitRendere.SetSuccess();
                                WasSuccess = true;
                                break;

                            case PurchaseState.Failed:
                                WaitRendere.SetNewText(SEngine.Localization.Localization.GetText(Localization.Text.STORESERROR).ToUpper().ToUpper());
                                WaitRendere.SetError();
                                break;
                            case PurchaseState.InternetFailed:
                                WaitRendere.SetNewText(SEngine.Localization.Localization.GetText(Localization.Text.STORESINTERNETERROR).ToUpper());
                                WaitRendere.SetError();
                                break;
                            case PurchaseState.InitError:
                                WaitRendere.SetNewText(SEngine.Localization.Localization.GetText(SEngine.Localization.Localization.Text.NOINTERNET).ToUpper());
                                WaitRendere.SetError();
                                break;

                            // An unlisted state is printed to the console and gets the error
                            // style, while the text is left unchanged.
                            default:
                                System.Console.WriteLine("NO STATE" + result);
                                WaitRendere.SetError();
                                break;
                        }




                        // Runs for every outcome, successful or not, followed by a save.
                        ShopManager.CheckPurchases(iapmanager, player);
                       player.SaveThisPlayer(false, false, false);
                    }
                }
                else
                {
                    if (Time > 0)
                    {
                        Time -= DeltaTime;


                    }
                    else
                    {
                        // A tap is detected by the first tap entry having a positive X, so an
                        // entry at X 0 is ignored.
                        if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                        {
                            if ((thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.MonkeySalepack ||
                                thisShopIconType == PlayerDir.SData.ThisShopIconType.FirstTimeBuyerMonkeyPack) && WasSuccess)
                            {
                                // If a character swap is already queued, nothing happens and
                                // Active stays true. Each later tap then only reruns ScrubSDta.
                                if (Game1.GetNextGameState() != GAMESTATE.CharacterSwap)
                                {
                                    // No swap is started during a tutorial or on the catch-result
                                    // screen. The overlay just closes.
                                    if (!Tutorials.TutorialManager.TutorialIsActive &&
                                        player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.CatchResult)
                                    {
                                        // The hero and island are set before the fade and the
                                        // state change are requested.
                                        player.herocontainer.SetSelectedFriendHero(DesertIslandFishing.Post_Data.Hero_Or_FriendName.AlexSelkirk);
                                        GameFlags.SetIslandName(WorldRenderer.Island.IslandName.BasicStartingIsland);
                                        Game1.screenfade.BeginFade(true);
                                        Game1.SetNextGameState(GAMESTATE.CharacterSwap);
                                    }
                                    else
                                    {
                                        Active = false;
                                    }
                                }
                            }
                            else if ((thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.HermitSalepack ||
                                thisShopIconType == PlayerDir.SData.ThisShopIconType.FirstTimeBuyerHermitPack) && WasSuccess)
                            {
                                if (Game1.GetNextGameState() != GAMESTATE.CharacterSwap)
                                {
                                    if (!Tutorials.TutorialManager.TutorialIsActive &&
                                        player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.CatchResult)
                                    {
                                        player.herocontainer.SetSelectedFriendHero(DesertIslandFishing.Post_Data.Hero_Or_FriendName.CoralPerson);
                                        GameFlags.SetIslandName(WorldRenderer.Island.IslandName.CoralIsland);
                                        Game1.screenfade.BeginFade(true);
                                        Game1.SetNextGameState(GAMESTATE.CharacterSwap);
                                    }
                                    else
                                    {
                                        Active = false;
                                    }
                                }
                            }
                            else if (thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.SuperDroidPack && WasSuccess)
                            {
                                if (Game1.GetNextGameState() != GAMESTATE.CharacterSwap)
                                {
                                    if (!Tutorials.TutorialManager.TutorialIsActive &&
                                        player.livestats.getfishinggamestate() != FishingGameMode.GameController.FishGameState.CatchResult)
                                    {
                                        // The super-droid pack swaps state without changing the
                                        // hero or the island.
                                        Game1.SetNextGameState(GAMESTATE.CharacterSwap);
                                        Game1.screenfade.BeginFade(true);
                                    }
                                    else
                                    {
                                        Active = false;
                                    }
                                }
                            }
                            else { Active = false; }

                            // Runs after every dismissing tap, whichever branch was taken.
                            player.livestats.sda.ScrubSDta(player);
                        }
                    }




                }
                // Runs on every update while active, including while waiting.
                player.inputmap.ClearAllInput(player);

                WaitRendere.UpdateSwitchingLanguage(DeltaTime);
            }
        }




        public void DrawvIAPPleaseWait(Microsoft.Xna.Framework.Vector2 Offset)
        {
            if (Active)
            {
                WaitRendere.DrawSwitchingLanguage(Offset, AssetContainer.pointspritebatch);
            }
        }
        public void SetPositionsOnRotate()
        {
            WaitRendere.SetPositionsOnRotate();
        }
    }
}
