/*
 * Drives one player's fishing round as a state machine stored in player.livestats. The stages run
 * in order: cast, a short pause, an optional Tindrag step, waiting for a bite or the hook
 * mini-game, the catch game, then results. After results the round returns to GameStart for the
 * next cast. Each update checks the stages in a fixed order, and a stage can change the state
 * before later checks run, so several stages can advance in a single frame. The one fishdrop
 * chosen at cast time flows into every manager created later in the round. Draw reads the same
 * state to decide which managers to render.
 */
using DesertIslandFishing;
using DesertIslandFishing.Audio;
using DesertIslandFishing.Secrets;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Tutorials.IngameTutorial;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework.Graphics;
using TaldeVan;
using DesertIslandFishing.TindBagel;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.FishingGameMode.GameController.UI;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.FishingGameMode.GameController.CastingMechanic;
using DesertIslandFishing.FishingGameMode.WaitingForBite;
using DesertIslandFishing.FishingGameMode.LineAtMax;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame;
using DesertIslandFishing.FishingGameMode.FishCatch;
using DesertIslandFishing.FishingGameMode.PostResultsMessage;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar;
using DesertIslandFishing.FishingGameMode.MiniFishSwipe;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.RetryCountDown;

namespace DesertIslandFishing.FishingGameMode.GameController
{
    /// <summary>
    /// Owns the per-round sub-managers. Each one is created only when its setup state is reached,
    /// so a field is null until its stage has run at least once.
    /// </summary>
    class GameControllerManager
    {

        UIManager uimanager;
        CastingManager castingmanager;
        FishDrop fishdrop;
        CatchManager catchmanager;
        CatchResultManager catchresults;
        WaitingForBiteManager waitingforbitemanager;
        LineMaxLengthManager linemaxmanager;
        HookCatchMiniGameManager hookgame;
        TinDraglManager tindragmanager;
        /// <summary>
        /// Set when the player is recasting. The next CastComplete_WaitingForBite then reuses the
        /// fish drop saved from the last cast instead of the one cast produced. It is cleared after
        /// one use.
        /// </summary>
        bool UsePreCast;
        /// <summary>
        /// Cleared whenever the catch game ends. Nothing in this class sets it back to true.
        /// </summary>
        internal static bool ResultsDone;
        MiniFishManager minifishmanager;
        /// <summary>
        /// Half-second countdown started after the cast lands. It only counts down once the UI
        /// reports the depth has been reached.
        /// </summary>
        float ShortPauseTimer;
        PostResultsMessageManager postcastresultsmessage;
        /// <summary>
        /// Inventory fullness recorded when the cast starts. At results, if the inventory is full
        /// now but was not at cast time, the keep must have filled it, and that triggers the
        /// post-results message.
        /// </summary>
        bool InventoryWasFullOnCast;
        RetryCountDownTimer retrycountdown;
        InGameTutorialManager ingameTutorialManager;

        /// <summary>
        /// Starts a fresh round at GameStart with depth 0 and the catch bar off. A pending recast
        /// skips casting and goes to the retry countdown instead, with UsePreCast set so the
        /// previous fish drop is reused.
        /// </summary>
        public GameControllerManager(Player player)
        {
            
            player.livestats.SetFishingGamestate(FishGameState.GameStart);
            uimanager = new UIManager(player);
            CatchBarManager.IsUsingBar = false;
            castingmanager = new CastingManager();
            player.livestats.CurrentDepth = 0;
            CatchBarManager.SetLives();

            if (player.livestats.GetWillRecast())
            {
                player.livestats.SetFishingGamestate(FishGameState.RetryCountDownSetUp);
                UsePreCast = true;
            }

        }

        /// <summary>
        /// Sends a player who left mid-cast back to GameStart. That state's next update rebuilds
        /// the cast through SwitingToCastSetUp. Any other state is left unchanged.
        /// </summary>
        internal static void ResetGameStateForOpeninTab(Player player)
        {
            if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst)
            {
                
                player.livestats.SetFishingGamestate(FishGameState.GameStart);
            }
        }

        /// <summary>
        /// The state checks are ordered so that setup states fall straight into their running state
        /// within the same call. For example, GameStart becomes SwitingToCastSetUp and then
        /// WaitingToCasst in a single update.
        /// </summary>
        public void UpdateGameControllerManager(float DeltaTime, Player player, FishData fishdata, TaldeVanManager taldevanmanager, Player playerOne)
        {

            // The UI updates every frame, whatever the state.
            uimanager.UpdateUIManager(DeltaTime, player);

            if (player.livestats.getfishinggamestate() == FishGameState.WaitingForTutorial)
            {

                // Only reached after WaitingForTutorial was set, and every such place also creates
                // ingameTutorialManager first.
                if (ingameTutorialManager.UpdateInGameTutorialManager(player, DeltaTime))
                {

                    switch (ingameTutorialManager.ThisTutorial)
                    {
                        // This tutorial comes from a failed hook game, so closing it continues
                        // into the same escaped-fish result that a failed hook game gives without
                        // the tutorial.
                        case InGameTutorial.TapWhenHookAlligns:
                            player.livestats.SetFishingGamestate(FishGameState.CatchResult);
                            SetUpCatchResult(false, false, true, player);
                            break;
                        case InGameTutorial.DontForgetToTradeInASet:
                            // This tutorial appears after results, so closing it starts the next
                            // cast. The GameStart check below runs in this same call.
                            player.livestats.SetFishingGamestate(FishGameState.GameStart);

                            break;
                        default:
                            // Builds an escaped result but leaves the state unchanged.
                            SetUpCatchResult(false, false, true, player);
                            break;
                    }
                }
            }

            if (player.livestats.getfishinggamestate() == FishGameState.GameStart)
            {

                player.livestats.SetFishingGamestate(FishGameState.SwitingToCastSetUp);
            }

            // A recast enters here from the constructor, so casting and the cast pause are skipped
            // entirely.
            if (player.livestats.getfishinggamestate() == FishGameState.RetryCountDownSetUp)
            {

                retrycountdown = new RetryCountDownTimer();

                player.livestats.SetFishingGamestate(FishGameState.RetryCountDown);

            }

            if (player.livestats.getfishinggamestate() == FishGameState.RetryCountDown)
            {

                // When the countdown finishes, the round jumps straight to creating the bite and
                // hook managers from the saved fish drop.
                if (retrycountdown.UpdateRetryCountDownTimer(DeltaTime))
                {

                    player.livestats.SetFishingGamestate(FishGameState.CastComplete_WaitingForBite);

                }

            }

            if (player.livestats.getfishinggamestate() == FishGameState.SwitingToCastSetUp)
            {

                // Inventory fullness is read from playerOne's collection, while the results check
                // further down uses player.
                InventoryWasFullOnCast = playerOne.collection.IsPlayersInventoryFull(false);

                // With the old cast, each cast goes one step deeper. For example, with a line
                // length of 5 and a current depth of 4, the increment makes it 5, and the check
                // below then routes to the max-line-length screen instead of casting.
                if (!FlagSettings.UseNewCast)
                {

                    player.livestats.CurrentDepth++;
                }


                if (player.livestats.CurrentDepth >= player.GetLineLenthForCurrentHero(true, player) && !(FlagSettings.UseNewCast))
                {

                    player.livestats.SetFishingGamestate(FishGameState.MaxLineLengthSetUp);

                }

                else
                {

                    castingmanager.InitiateCast(player);
                    player.livestats.SetFishingGamestate(FishGameState.WaitingToCasst);
                    if (!FlagSettings.UseNewCast)
                    {

                        bool NewFishCaught = false;

                        // The old cast picks its fish drop here at the new depth. With the new
                        // cast, fishdrop is filled in by the casting manager through its ref
                        // parameter.
                        fishdrop = new FishDrop(player, fishdata, player.livestats.CurrentDepth, 0, ref NewFishCaught, true);
                    }

                    player.livestats.CastRod();
                }

                // Runs whether the cast started or the line was at its maximum.
                player.inventory.hookinventory.CopyValues();
            }

            if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst)
            {
                // Returns true when the cast animation lands. It may replace fishdrop by ref,
                // which is why fishdrop must not be read before this point with the new cast.
                if (castingmanager.UpdateCastingManager(player, DeltaTime, ref fishdrop, fishdata))
                {

                    player.livestats.SetFishingGamestate(FishGameState.ShortPauseAfterCast);

                    ShortPauseTimer = 0.5f;

                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.CastSwoosh, 0f, 0.8f);

                    GameFlags.LerpOffShortcutsDuringCastNow = true;

                    // The UI receives the current depth so that DepthReached below can report when
                    // it has caught up.
                    uimanager.CastHasHappened(player, player.livestats.CurrentDepth);
                }
            }

            if (player.livestats.getfishinggamestate() == FishGameState.ShortPauseAfterCast)
            {

                castingmanager.UpdateCastingManagerAfterDeath(DeltaTime, player);

                // The pause timer only counts down once the depth display has arrived. For
                // example, at 60 frames per second, 0.5 seconds is about 30 frames after
                // DepthReached first returns true.
                if (uimanager.DepthReached())
                {

                    ShortPauseTimer = ShortPauseTimer - DeltaTime;

                    if (ShortPauseTimer < 0f)
                    {

                        // The Tindrag step only runs when both flags are on and the island is not
                        // Treasure Island. Otherwise the round goes straight to the bite stage.
                        if (FlagSettings.UseTindrag &&  GameFlags.AlloTinderCards && GameFlags.GetIslandName() != IslandName.TreasureIsland)
                        {

                            player.livestats.SetFishingGamestate(FishGameState.TindragSetUp);
                        }

                        else
                        {

                            player.livestats.SetFishingGamestate(FishGameState.CastComplete_WaitingForBite);

                            // Reset here so the next cast's pause starts from half a second. The
                            // Tindrag branch leaves the timer at its negative value, and the
                            // WaitingToCasst completion sets it again anyway.
                            ShortPauseTimer = 0.5f;
                        }
                        
                    }
                }

            }

            if (player.livestats.getfishinggamestate() == FishGameState.TindragSetUp)
            {

                // The player is saved before the Tindrag manager is created.
                player.SaveThisPlayer(false, false, false);

                tindragmanager = new TindBagel.TinDraglManager(player);

                player.livestats.SetFishingGamestate(FishGameState.Tindrag);
            }

            if (player.livestats.getfishinggamestate() == FishGameState.Tindrag)
            {

                // The Tindrag manager may swap fishdrop by ref, so the bite and hook managers
                // built next use its result.
                if (tindragmanager.UpdateTinDraglManager(player, DeltaTime, ref fishdrop))
                {

                    player.livestats.SetFishingGamestate(FishGameState.CastComplete_WaitingForBite);
                }

                // Keeps the cast visuals animating underneath the Tindrag screen.
                castingmanager.UpdateCastingManagerAfterDeath(DeltaTime, player);


            }

            if (player.livestats.getfishinggamestate() == FishGameState.CastComplete_WaitingForBite)
            {
                // Recast path: no cast ran this round, so the fish drop stored from the previous
                // cast is used.
                if (UsePreCast)
                {
                    fishdrop = player.livestats.FishDropFroLastCast;
                }
                // All three managers share one fishdrop. The state changes to WaitingForBite right
                // away, so this block runs exactly once per cast.
                waitingforbitemanager = new WaitingForBiteManager(fishdrop, player);
                player.livestats.SetFishingGamestate(FishGameState.WaitingForBite);

                hookgame = new HookCatchMiniGameManager(fishdrop, player);
                UsePreCast = false;


                minifishmanager = new MiniFishManager(fishdrop, player);
            }

            if (player.livestats.getfishinggamestate() == FishGameState.WaitingForBite)
            {

                castingmanager.UpdateWhileHookGameIsOn(DeltaTime);

                if (FlagSettings.UseNewHookGame)
                {
                    castingmanager.UpdateCastingManagerAfterDeath(DeltaTime, player);

                    // Returns true when the hook mini-game has finished. The three outcomes are
                    // then tested in order: a fail, a perfect result that skips the catch game, or
                    // a normal bite.
                    if (hookgame.UpdateHookCatchMiniGameManager(DeltaTime, player))
                    {
                        if (hookgame.PlayerFailedHookGame())
                        {
                            // The ShowFishMap tutorial flag decides whether a failed hook shows
                            // the hook-timing tutorial first. Its completion later leads to the
                            // same escaped result.
                            if (!player.stats.HasThisTutorialBeenCompleted(TutorialType.ShowFishMap))
                            {
                                ingameTutorialManager = new InGameTutorialManager(InGameTutorial.TapWhenHookAlligns);

                                player.livestats.SetFishingGamestate(FishGameState.WaitingForTutorial);
                            }
                            else
                            {
                                player.livestats.SetFishingGamestate(FishGameState.CatchResult);

                                SetUpCatchResult(false, false, true, player);
                            }
                        }

                        else if (hookgame.WasPerfectForskip())
                        {

                            player.livestats.SetFishingGamestate(FishGameState.CatchResult);

                            // A perfect hook counts as a catch without running the catch game, so
                            // the results are built with ThisHappenedAfterCatchGame false.
                            SetUpCatchResult(true, false, false, player);
                        }

                        else
                        {
                            player.livestats.SetFishingGamestate(FishGameState.BiteHappened_CatchingSetUp);

                            uimanager.Bite();
                        }

                    }
                }

                else if (waitingforbitemanager.UpdateWaitingForBiteManager(DeltaTime, player))
                {
                    player.livestats.SetFishingGamestate(FishGameState.BiteHappened_CatchingSetUp);

                    uimanager.Bite();
                }
            }

            else
            {

                // Once created, the hook game keeps updating non-interactively in every other
                // state, and it is drawn the same way in Draw.
                if (hookgame != null)
                {

                    hookgame.SimpleNonInteractiveUpdate(DeltaTime);

                }

            }

            if (player.livestats.getfishinggamestate() == FishGameState.BiteHappened_CatchingSetUp)
            {

                player.livestats.SetFishingGamestate(FishGameState.Catching);

                // The catch manager is rebuilt on every bite, using this round's fishdrop.
                catchmanager = new CatchManager(player, fishdrop);
            }

            if (player.livestats.getfishinggamestate() == FishGameState.Catching)
            {

                bool LineBreak;

                bool FishEscaped;

                // The three outcomes come back through the return value and the two out
                // parameters. Any one of them ends the catch game.
                bool FishCaught = catchmanager.UpdateCatchManager(player, DeltaTime, out LineBreak, uimanager, out FishEscaped);

                if (FishCaught || LineBreak || FishEscaped)
                {

                    player.livestats.SetFishingGamestate(FishGameState.CatchResult);
                    ResultsDone = false;

                    // The trailing true marks these results as coming from the catch game, unlike
                    // the hook-game shortcuts above.
                    SetUpCatchResult(FishCaught, LineBreak, FishEscaped, player, true);

                }

            }


            // Updates every frame once the first bite stage has created it, even between rounds.
            if (minifishmanager != null)
            {

                minifishmanager.UpdateMiniFishManager(DeltaTime, player);
            }

            if (player.livestats.getfishinggamestate() == FishGameState.CatchResult)
            {
                // Every path into CatchResult goes through CastComplete_WaitingForBite first, so
                // minifishmanager exists here.
                minifishmanager.Deactivate();

                // Returns true when the results screen is dismissed. The cleanup below then runs
                // once before the next cast.
                if (catchresults.UpdateCatchResultManager(DeltaTime, player, taldevanmanager, InventoryWasFullOnCast))
                {
                    player.livestats.ResultsBannerIsOnScreen = false;

                    player.inventory.hookinventory.ResultsAreDone();

                    GameOver.SetGameOver(false);

                    player.exlaims.FullScrubExlaimList(player);

                    GameFlags.LerpOnShortcutsCast_OrCatch_Over = true;

                    // A game over leaves fishing for the menu. The state is still reset to
                    // GameStart so that a later round starts cleanly.
                    if (catchresults.IsGameOver)
                    {

                        Game1.SetNextGameState(GAMESTATE.MenuSetUp);

                        Game1.ForceCheckStateSwitch = true;

                        player.SaveThisPlayer(false, false, false);

                        player.livestats.SetFishingGamestate(FishGameState.GameStart);

                    }

                    else
                    {

                        GameOver.SkipMusicRestart = true;

                        // GameStart is set first as the default. The keep and tutorial checks
                        // below may overwrite it with PostResultsMessage or WaitingForTutorial.
                        player.livestats.SetFishingGamestate(FishGameState.GameStart);

                        // The secret check uses this round's fishdrop. The player is saved after
                        // this check and before the follow-up screens are chosen.
                        SecretType ThisSecretType = player.livestats.WasThisAsecretExtraBonusFish(fishdrop, player);

                        bool CheckForTutorial = true;

                        player.SaveThisPlayer(false, false, false);

                        if (catchresults.WasKeep())

                        {

                            // Only a keep that fills the inventory counts here. An inventory that
                            // was already full at cast time shows no message.
                            if (player.collection.IsPlayersInventoryFull(true) && !InventoryWasFullOnCast)
                            {
                                CheckForTutorial = false;
                                player.livestats.SetFishingGamestate(FishGameState.PostResultsMessage);

                                postcastresultsmessage = new PostResultsMessageManager();
                            }

                            // A secret hands control to the secret game state through a screen
                            // fade. Casting is blocked from updating and drawing during that
                            // handoff.
                            if (ThisSecretType != SecretType.Nothing)
                            {

                                CheckForTutorial = false;

                                Game1.screenfade.BeginFade(true);

                                Game1.SetNextGameState(GAMESTATE.SecretSetUp);

                                GameFlags.BlockCastingFromUpdatingOrRendering = true;

                                SecretManager.thissectret = ThisSecretType;
                            }

                        }

                        // The trade-in tutorial is only considered when neither the full-inventory
                        // message nor a secret has taken over.
                        if (CheckForTutorial && InGameTutorialManager.CheckAfterCatch(player))
                        {
                            ingameTutorialManager = new InGameTutorialManager(InGameTutorial.DontForgetToTradeInASet);

                            player.livestats.SetFishingGamestate(FishGameState.WaitingForTutorial);
                        }


                    }

                }
            }

            if (player.livestats.getfishinggamestate() == FishGameState.PostResultsMessage)
            {
                if (postcastresultsmessage.UpdatwPostResultsMessageManager(DeltaTime, player))
                {
                    // Back to GameStart, and the next update begins a new cast.
                    player.livestats.SetFishingGamestate(FishGameState.GameStart);

                }
            }

            if (player.livestats.getfishinggamestate() == FishGameState.MaxLineLengthSetUp)
            {

                player.livestats.SetFishingGamestate(FishGameState.MaxLineLength);
                // The line-max stat is recorded against the starting island, whichever island is
                // current.
                player.stats.LineMax(player.GetLineLenthForCurrentHero(false, player), IslandName.BasicStartingIsland);
                linemaxmanager = new LineMaxLengthManager();
            }

            if (player.livestats.getfishinggamestate() == FishGameState.MaxLineLength)
            {

                // The manager's update result is not read here, and nothing in this method moves
                // the state out of MaxLineLength.
                linemaxmanager.UpdateLineMaxLengthManager(DeltaTime, player);

            }

            // The caught-fish object updates on every frame of the fishing mode.
            FishCatchManager.UpdateFishObject(DeltaTime);



        }

        /// <summary>
        /// Lets callers keep the caught-fish object moving while this controller's full update is
        /// not running.
        /// </summary>
        internal static void ContinueToUpdate(float DeltaTime)
        {

          
            FishCatchManager.UpdateFishObject(DeltaTime);


        }

        /// <summary>
        /// The first flag also counts as a success for the result manager. The UI is told it is a
        /// catch only when the line did not break. For example, inputs (true, true, false) show a
        /// break in the UI, while the result manager still receives true.
        /// </summary>
        private void SetUpCatchResult(bool FishCaughtOrLineSnapped, bool LineBreak, bool FishEscaped, Player player, bool ThisHappenedAfterCatchGame = false)
        {

            WorldRenderManager.peoplemanager.heromanager[player.PlayerIndex].Catch(fishdrop, LineBreak, FishEscaped);

            uimanager.CatchFishOrBreak(FishCaughtOrLineSnapped && !LineBreak, FishEscaped, player);

            catchresults = new CatchResultManager(FishCaughtOrLineSnapped, FishEscaped, fishdrop, player, player.livestats.CurrentDepth, ThisHappenedAfterCatchGame);

        }

        public void DrawGameControllerManager(Player player)
        {

            // Nothing from fishing is drawn while the HUD shortcut bar is switching state.
            if (GameHudManager.ShortCutManagerIsSwitchingState)
            {

                return;
            }

                uimanager.DrawUIManager();

            // The cast visuals are drawn during the cast, the pause after it, Tindrag, and the new
            // hook game.
            if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst || player.livestats.getfishinggamestate() == FishGameState.ShortPauseAfterCast)
            {
                castingmanager.DrawCastingManager(player);
            }

            if (player.livestats.getfishinggamestate() == FishGameState.Tindrag)
            {
                castingmanager.DrawCastingManager(player);

                tindragmanager.DrawTinDraglManager();
            } 

            if (player.livestats.getfishinggamestate() == FishGameState.WaitingForBite)
            {

                if (FlagSettings.UseNewHookGame)
                {
                    hookgame.DrawHookCatchMiniGameManager();

                    castingmanager.DrawCastingManager(player);
                }

                else
                {
                    waitingforbitemanager.DrawWaitingForBiteManager();
                }
            }

            else
            {

                if (hookgame != null)
                {

                    hookgame.DrawHookCatchMiniGameManager();
                
                }

            }

            if (player.livestats.getfishinggamestate() == FishGameState.RetryCountDown)
            {

                retrycountdown.DrawRetryCountDownTimer();

            }

            if (player.livestats.getfishinggamestate() == FishGameState.Catching)
            {

                catchmanager.DrawCatchManager();

            }

            // These overlay screens are mutually exclusive, because each one has its own state.
            if (player.livestats.getfishinggamestate() == FishGameState.CatchResult)
            {

                catchresults.DrawCatchResultManager();

            }

            else if (player.livestats.getfishinggamestate() == FishGameState.PostResultsMessage)
            {
                postcastresultsmessage.DrawPostResultsMessageManager();

            }

            else if (player.livestats.getfishinggamestate() == FishGameState.MaxLineLength)
            {

                linemaxmanager.DrawLineMaxLengthManager();

            }

            else if (player.livestats.getfishinggamestate() == FishGameState.WaitingForTutorial)
            {

                ingameTutorialManager.DrawInGameTutorialManager();

            }

            // Drawn last, so the mini fish appear above every other layer in this method.
            if (minifishmanager != null)
            {

                minifishmanager.DrawMiniFishManager();
            }


        }

    }
}
