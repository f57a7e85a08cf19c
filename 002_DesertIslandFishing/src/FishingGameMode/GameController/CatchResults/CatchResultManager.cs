/*
 * Builds and runs the results panel shown when a cast ends, whether the fish was landed, escaped
 * or snapped the line. The constructor does the bookkeeping once: it updates player stats, the
 * collection, tutorials and session counters, then creates the pop texts, frame, buttons, fish
 * icon or fail hint, and the optional rank, trade, cash-advert and pre-results screens. Each frame
 * UpdateCatchResultManager advances these parts, reads which button outcome occurred, and either
 * switches game state or starts a slide-out, returning true once the slide finishes. While
 * PreRsultsManager.IsACtive is set, that screen is drawn alone and holds back the panel's own
 * updates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using SEngine;

using DesertIslandFishing.FishingGameMode.GameController.UI;
using DesertIslandFishing.CatchOfTheDay;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Audio;
using DesertIslandFishing.GeneralUI.ObjectiveSystem;
using DesertIslandFishing.FishingGameMode.PreResults;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults.WantedForTrade;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults.WatchForCash;
using DesertIslandFishing.WorldRenderer.Island;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using ObjectiveIcon = DesertIslandFishing.GeneralUI.ObjectiveSystem.ObjectiveIcon;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults
{
    class CatchResultManager
    {
        private PopText poptext;
        private PopText poptextFishName;
        private PopText poptextNEW;
        private PopText poptextSetComplete;
        private CatchFrame catchframe;
        private FishRankDisplay rank;
        private float Timer;
        public bool IsGameOver;
        private bool NewCollectionComplete;
        private FishCatchIcon fishcatchicon;
        private bool DrawFish;
        private CatchButtons catchbuttons;
        private Vector2 CentrePoint;
        private FailHintText fishhinttext;
        private LerpHandler_Float ExitLerper;
        private bool Exiting;
        private bool BlockHeading;
        private bool IsTIsland;
        private bool PlayingAdvert;
        private TackleBox.AdvertHolderForGettingBait advertplayer;
        private WantedForTrade.ForCurrentTrade forcurrenttrade;
        private PreRsultsManager preresults;
        private WatchForCashRenderer watchforcashrenderer;
        
        /// <summary>
        /// Gives the heading scale (2.0) and, through SmallErSize, the smaller scale (1.5) used for
        /// the NEW and set-complete lines. In landscape both are multiplied by the screen ratio
        /// reduction, so a multiplier of 0.8 gives 1.6 and 1.2.
        /// </summary>
        float GetBiggetText(out float SmallErSize)
        {
            SmallErSize = 1.5f;
            float PopFinalScale;
            PopFinalScale = 2.0f;

            if (Orientation.IsLandscape)
            {
                PopFinalScale *= Sengine.ScreenRationReductionMultiplier.Y ;
                SmallErSize = SmallErSize * Sengine.ScreenRationReductionMultiplier.Y;
            }
            
            return PopFinalScale;
        }

        public CatchResultManager(bool WasCaught,bool Escape,CatchCalculator.FishDrop fishdrop, Player player,int CurrentDepth,bool ThisHappenedAfterCatchGame)
        {
            ObjectiveIcon.objContents.ScrubFishTarget = true;
            
            // A result that arrives while tension is still active is recorded as a snapped line,
            // and the tension state is switched off.
            if (player.livestats.TensionIsACtive == true)
            {
                player.livestats.LineSnapped = true;
                player.livestats.TensionIsACtive = false;
            }
            
            player.livestats.IsRetrying = false;

            // Stored once here; UpdateIsTIsland checks it each frame before swapping in the
            // treasure island reward texts.
            IsTIsland = GameFlags.GetIslandName() == IslandName.TreasureIsland;
            
            float CentreX = Sengine.ReferenceScreenRes.X * 0.5f;

            Timer = 0;
            
            ExitLerper = new LerpHandler_Float();

            float SmallerSize;
            float PopFinalScale = GetBiggetText(out SmallerSize);
            
            bool IsNewFish = false;

            // An escape and a line break each count as one loss for the session.
            if (WasCaught == false)
                player.livestats.NumberOfLineBreaksOrFishEscapesThisSession++;
            
            if (WasCaught)
            {
                forcurrenttrade = new ForCurrentTrade(player, fishdrop.fish);
                
                bool BlockCollection = false;
                // LandedFish reports three things: whether the fish is new to the collection,
                // whether this catch completed a set (NewCollectionComplete), and whether the
                // inventory was too full to keep it (BlockCollection).
                IsNewFish = player.collection.LandedFish(fishdrop.specialdrop, fishdrop.fish, out NewCollectionComplete, player, out BlockCollection);
                
                GameFlags.LerpOnJournal_AFterCatch = true;
                player.livestats.FIshindexCaught = fishdrop.fish.THisFishIndex;

                if (BlockCollection)
                {
                    // Stores the fish that could not be added because BlockCollection was set.
                    player.livestats.FishJustCaughtButBlockedDueToFullInventory = fishdrop.fish;
                }

                // Text lines are stacked 40 units apart (0.25 × 160), and each starts popping 0.06
                // s after the previous one. With NEW and a completed set, the delays are 0, 0.06,
                // 0.12 and 0.18 and the Y values 200, 240, 280 and 320. SetPositionsOnRotate at
                // the end of the constructor replaces these positions, but the delays remain.
                float YJump = 0.25f * 160.0f;
                float Delay = 0.06f;
                float CurrentDelay = 0.0f;

                float YTextPosition = 200f;

                // During a tutorial the first pop waits 0.4 s, which shifts every later line by
                // the same amount.
                if (TutorialManager.activeTutorial != TutorialType.None)
                {
                    CurrentDelay = 0.4f;
                }

                DrawFish = false;


                BlockHeading=false;
                
                bool ActualNumberSet = false;
                FishRank Rank = FishRank.Unranked;

                // Only ordinary fish get a rank display and count towards fish caught; special
                // drops skip both and hide the heading line instead.
                if (fishdrop.specialdrop == CatchCalculator.SpecialDrop.None)
                {
                    rank = new FishRankDisplay(fishdrop, player, out ActualNumberSet, out Rank);
                
                    
                    TutorialManager.CheckShopAndHeroSelect(player);
                    player.stats.AddFishCaught();
                    
                }
                else
                {
                    // Catching a palm pilot marks its tutorial done, and a customization icon
                    // starts the island customization tutorial.
                    if(fishdrop.specialdrop== CatchCalculator.SpecialDrop.PalmPilot & WasCaught == true)
                    {
                        player.stats.SetTutorialComplete(TutorialType.HasCaughtPalmPilot);
                    }

                    if (fishdrop.specialdrop == CatchCalculator.SpecialDrop.CustomizationIcon & WasCaught == true)
                    {
                        TutorialManager.ActivateTutorial(TutorialType.IslandCustomization);
                        
                    }

                    // Makes DrawCatchResultManager skip poptext, the caught string; the fish name
                    // and icon still show.
                    BlockHeading= true;
                }

                if (IsNewFish == true)
                {
                    player.livestats.UniqueFishCaughtThisSession++;

                    TutorialManager.CheckShopAndHeroSelect(player);
                    
                    poptextNEW = new PopText(SEngine.Localization.Localization.GetText(1),
                    SmallerSize);
               
                    poptextNEW.vLocation = new Vector2(CentreX, YTextPosition);
                    YTextPosition += YJump;
                
                    poptextNEW.SetDelay(CurrentDelay);
                    CurrentDelay += Delay;

                    poptextNEW.SetAllColours(ColourData.GreenClr);
                }

                player.livestats.MoneyAdvert = false;
                
                // Only a drop that is both an advert and a money advert raises MoneyAdvert and
                // slides in the watch-for-cash panel; every other result leaves the flag cleared
                // above.
                if (fishdrop.DropIsAdvert & fishdrop.MoneyAdvert)
                {
                    player.livestats.MoneyAdvert = true;

                    watchforcashrenderer = new WatchForCashRenderer();
                    watchforcashrenderer.LerpOn();

                }



                // Set on every catch, so DrawFish is true exactly on the caught path. It selects
                // the icon over the fail hint in update, draw and layout.
                fishcatchicon = new FishCatchIcon(fishdrop);
                DrawFish = true;

                string FishName = fishdrop.GetName();

                poptextFishName = new PopText(FishName,
                PopFinalScale);
           

    
                poptextFishName.vLocation = new Vector2(CentreX, YTextPosition);
                YTextPosition += YJump;
                
                poptextFishName.SetDelay(CurrentDelay);
                CurrentDelay += Delay;

                string CaughtDisplayString = fishdrop.GetCaughtString();

                poptext = new PopText(CaughtDisplayString,
                    PopFinalScale);

                poptext.vLocation = new Vector2(CentreX, YTextPosition);
                YTextPosition += YJump;

                poptext.SetDelay(CurrentDelay);
                CurrentDelay += Delay;



                if (NewCollectionComplete)
                {
                    poptextSetComplete = new PopText(SEngine.Localization.Localization.GetText(11),
                        SmallerSize);

                    poptextSetComplete.vLocation = new Vector2(CentreX, YTextPosition);
                    poptextSetComplete.SetDelay(CurrentDelay);
                    CurrentDelay += Delay;

                    YTextPosition += YJump;

                    poptextSetComplete.SetAllColours(ColourData.GreenClr);
                }


                SoundEffectsManager.PlaySpecificSound(SoundEffectType.CatchFish, 0.4f,0.3f);

                COD_Status.UpdateCatch(fishdrop);

                // The pre-results screen runs first only for ordinary drops away from treasure
                // island. It also needs one of these: a completed set, a fish that is not common,
                // or a real rank whose enum value is at or above Fourth (Unranked and Count
                // excluded). Setting the static IsACtive flag makes update and draw hand over to
                // it.
                if (fishdrop.specialdrop == CatchCalculator.SpecialDrop.None & IsTIsland == false &
                    (NewCollectionComplete == true | player.fishdata.fish[fishdrop.fish.THisFishIndex].GetRarity() != FishRarity.Common
                    | ((int)Rank >= (int)FishRank.Fourth && ActualNumberSet == true && Rank != FishRank.Unranked
                    && Rank != FishRank.Count)))
                {
                    PreRsultsManager.IsACtive = true;
                    preresults = new PreRsultsManager(NewCollectionComplete,player.fishdata.
                        fish[fishdrop.fish.THisFishIndex].GetRarity(),ActualNumberSet,Rank);
                    
                }
            }
            else
            {

                
                
                TutorialManager.CheckLevelUpTutorial(player);
                

                
                // An escape and a line break differ only in text and sound. The escape sound and
                // music fade are skipped when FishGotAwayOnHookGame is set.
                if (Escape == true)
                {
                    poptext = new PopText(SEngine.Localization.Localization.GetText(2058).ToUpper(),
                PopFinalScale);
                    
                    if(player.livestats.FishGotAwayOnHookGame==false)
                    {
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.fishescape, 0f, 1f);
                        MusicManager.BeginFadeOut(0.2f, SongTitle.None);
                    }
                    
                }
                else
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.LineBreak, 0f, 1f);
                   
                    poptext = new PopText(SEngine.Localization.Localization.GetText(2057).ToUpper(),
                PopFinalScale);
                    
                    
                }

                

                // IsGameOver is set only on this failure path.
                IsGameOver = true;

                poptext.vLocation.Y = 200f;
                poptext.vLocation.X = CentreX;

                // The loss is recorded against BasicStartingIsland with this cast's depth,
                // whichever island is active.
                player.stats.LineBreak(IslandName.BasicStartingIsland,CurrentDepth);

                
            }

            // Built after either branch because WasCaught decides whether the frame owns a
            // spinning background.
            catchframe = new CatchFrame(WasCaught);


            // A failed cast has no fish to show, so the buttons are told to offer an immediate
            // exit.
            bool Exitnow = !DrawFish;
            
            catchbuttons = new CatchButtons(fishdrop, player,Exitnow);

            // The hint depends on how the fish was lost. After the catch game one text is used;
            // otherwise it is one of two texts, depending on whether the player had the correct
            // hook.
            if (DrawFish == false)
            {

                if (ThisHappenedAfterCatchGame)
                {
                    fishhinttext = new FailHintText(SEngine.Localization.Localization.GetText(1619));
                }
                else
                {
                    if (player.livestats.HadTheCorrectHookForFish == true)
                    {
                        fishhinttext = new FailHintText(SEngine.Localization.Localization.GetText(1601));
                    }
                    else
                    {
                        fishhinttext = new FailHintText(SEngine.Localization.Localization.GetText(1600));
                    }
                }

            }

            // Any anchovy attempt, caught or lost after the catch game, counts once for its
            // tutorial; a caught anchovy also takes one off the fish-caught total.
            if(ThisHappenedAfterCatchGame | WasCaught == true)
            {
                if(fishdrop.fish.THisFishIndex == GameFlags.Anchovy && player.stats.HasThisTutorialBeenCompleted(TutorialType.TriedToCatchAnchovy)==false)
                {
                    // give the player credit for trying to catch the anchovy instead
                    player.stats.SetTutorialComplete(TutorialType.TriedToCatchAnchovy);

                    if (WasCaught == true)
                    {
                        player.stats.DecrementFishCaughtByOne();
                    }

                }
            }
             

            // Runs last because it positions every part built above, including poptext, which both
            // branches always create.
            SetPositionsOnRotate(player);


            // Reported after setup, passing whether the panel exits at once and whether the fish
            // was new.
            player.livestats.playerbehaviorchecker.CastComplete(player, fishdrop, WasCaught, Exitnow,IsNewFish);

        }

        /// <summary>
        /// Reads the keep choice directly from the buttons, which exist from the constructor
        /// onwards.
        /// </summary>
        public bool WasKeep()
        {
            return catchbuttons.PlayerPressedKeep();
        }

        /// <summary>
        /// Returns true only when the exit slide has reached its target; every other path,
        /// including a blocked frame, returns false.
        /// </summary>
        public bool UpdateCatchResultManager(float DeltaTime, Player player, TaldeVan.TaldeVanManager taldevanmanager,
            bool InventoryWasFullOnCast)
        {
            // While results are blocked nothing advances, not even the exit slide.
            if (GameFlags.BlockResults == true) return false;
            
            if (Orientation.RotationFlippedThisFrame == true)
            {
                SetPositionsOnRotate(player);
            }

            bool ExitFullyComplete = false;
           
            if (PreRsultsManager.IsACtive == true)
            {
                preresults.UpdatePreRsultsManager(DeltaTime, player);
                
            }

            // Checked separately from the block above, so if the pre-results screen finishes
            // during this update, the panel resumes in the same frame.
            if (PreRsultsManager.IsACtive == false)
            {
                // May replace poptext and poptextFishName before they are updated below.
                UpdateIsTIsland(player);

                if (Exiting == true)
                {
                    ExitLerper.UpdateLerpHandler(DeltaTime);

                    // Once the slide-out lerp arrives, the caller is told the results are
                    // finished, and nothing else updates that frame.
                    if (ExitLerper.Value == ExitLerper.TargetValue)
                    {
                        return true;
                    }
                }

                poptext.UpdatePopText(DeltaTime);

                if (poptextFishName != null)
                {
                    poptextFishName.UpdatePopText(DeltaTime);
                }
                if (poptextSetComplete != null)
                {
                    poptextSetComplete.UpdatePopText(DeltaTime);
                }
                if (poptextNEW != null)
                {
                    poptextNEW.UpdatePopText(DeltaTime);
                }

                if (DrawFish == true)
                {
                    fishcatchicon.UpdateFishCatchIcon(DeltaTime,player);
                }
                else
                {
                    fishhinttext.UpdateFailHintText();
                }

                catchframe.UpdateCatchFrame(DeltaTime);

                Timer += DeltaTime;

                if(watchforcashrenderer!=null)
                {
                    watchforcashrenderer.UpdateWatchForCashRenderer(DeltaTime, player);
                }



                bool ExitNow;
                bool IsInterstitialPush;
                bool IsBuyMorePush;
                bool IsMoneyAdvert;
                bool EndSpecialSession;

               
                // The buttons report the chosen action through out flags. The chain below handles
                // at most one of them per frame, in this order of priority.
                catchbuttons.UpdateCatchButtons(
                    CentrePoint, player,
                    out ExitNow, out IsInterstitialPush, out IsBuyMorePush, out IsMoneyAdvert, DeltaTime,
                    out EndSpecialSession, InventoryWasFullOnCast);

                if (ExitNow == true)
                {
                    // Smash only triggers the icon's smash and keeps the panel open.
                    if (catchbuttons.Smash == true)
                    {
                        fishcatchicon.TryToSmash();

                        ExitNow = false;
                    }
                    else if(IsBuyMorePush==true)
                    {
                        // Buying an inventory slot switches to the buy state straight away, clears
                        // the player's input and cancels the exit.
                        Game1.SetNextGameState(GAMESTATE.BuySomethingSetUp);

                        BuySomething.BuySomethingManager.SetType(BuySomething.BuyType.InventorySlot);

                        Game1.ForceCheckStateSwitch = true;

                        player.ClearAllInput();
                        ExitNow = false;
                    }
                    else if (catchbuttons.ShowInterstitial == true && IsMoneyAdvert==false)
                    {

                        // The interstitial path keeps ExitNow true, so the slide-out below starts
                        // and is then jumped to its end.
                        Game1.ForceCheckStateSwitch = true;
                        Game1.SetNextGameState(GAMESTATE.InterstitialSetUp);


                    }
                    else if (IsMoneyAdvert == true)
                    {
                        // A money advert reuses the buy state with the recast type and, like the
                        // slot purchase, cancels the exit.
                        Game1.SetNextGameState(GAMESTATE.BuySomethingSetUp);

                        BuySomething.BuySomethingManager.SetType(BuySomething.BuyType.ReCast);

                        Game1.ForceCheckStateSwitch = true;

                        player.ClearAllInput();
                        ExitNow = false;
                    }
                    else if (catchbuttons.WatchAdvert == true)
                    {
                        // Starts the bait advert; the exit stays pending until the advert player
                        // reports its final step.
                        advertplayer = new TackleBox.AdvertHolderForGettingBait();
                        PlayingAdvert = true;

                    }else if(EndSpecialSession==true &
                        GameFlags.GetIslandName()==IslandName.TreasureIsland && player.stats.TI_Tns.GetUnvallidatedValue()==0)
                    {
                        // Ending a treasure island session with zero TI_Tns stops casting from
                        // updating or rendering; EndSpecialSession still starts the slide-out
                        // below.
                        GameFlags.BlockCastingFromUpdatingOrRendering = true;
                    }



                }

                if (rank != null)
                {
                    rank.UpdateRank(DeltaTime);
                }

                

                // While the advert plays, ExitNow is forced false each frame and becomes true only
                // on the frame Final is reported.
                if (PlayingAdvert == true)
                {
                    bool Final;
                    
                    advertplayer.UpfateAdvertHolderForGettingBait(player, DeltaTime, out Final);

                    ExitNow = false;
                    
                    if(Final ==true)
                    {
                        PlayingAdvert = false;
                        ExitNow = true;
                    }



                }

                if(forcurrenttrade!=null)
                {
                    forcurrenttrade.UpdateForCurrentTrade(DeltaTime);
                }

                // Any one of the three flags starts the exit.
                if (ExitNow == true || IsInterstitialPush == true|EndSpecialSession==true)
                {
                    // Exiting latches, so the slide is set up only once even if the buttons keep
                    // reporting an exit.
                    if (Exiting == false)
                    {
                        Exiting = true;

                        if(watchforcashrenderer!=null)
                        {
                            watchforcashrenderer.LerpOff();
                        }

                        // The lerp runs from 0 towards -1. DrawCatchResultManager multiplies it by
                        // 1024, so the whole panel slides up off screen.
                        ExitLerper.SetLerp(true, 0f, -1f, 3f, false);
                        // For an interstitial the slide is skipped by jumping the value to its
                        // target, so the next update can finish without waiting.
                        if (Game1.GetNextGameState() == GAMESTATE.InterstitialSetUp)
                        {

                            ExitLerper.Value = ExitLerper.TargetValue;
                        }

                    }
                }
            }

            return ExitFullyComplete;
        }

        /// <summary>
        /// Runs each frame but acts only on treasure island when TI_Cnt is positive. TI_Cnt is
        /// zeroed at the end, so the swap happens once per reward.
        /// </summary>
        private void UpdateIsTIsland(Player player)
        {
            if(IsTIsland==true)
            {
                if(player.livestats.TI_Cnt > 0)
                {
                    float SmallerSize;
                    float PopFinalScale = GetBiggetText(out SmallerSize);


                    string Heading;
                    
                    Heading = TackleBox.RowContainer.RowManager.GetProductTypeToStringHeading(player.livestats.TI_ptype);
                    Heading = Heading + " " + SEngine.Localization.Localization.GetText(1684);
                    
                    Heading = Heading.ToUpper();

                    poptext = new PopText(
                    Heading,
                PopFinalScale);


                    string Bottom;

                    // Non-bait rewards show the count, so TI_Cnt 3 becomes "X3" after
                    // upper-casing; bait shows the bait's name followed by text 1684 instead.
                    Bottom = "x"+ player.livestats.TI_Cnt;
                    if(player.livestats.TI_ptype==TackleBox.RowContainer.ProductType.Bait)
                    {
                        Bottom = player.livestats.hookbaitdata.Baits[player.livestats.TI_Index].GetName();
                        Bottom = Bottom + " " + SEngine.Localization.Localization.GetText(1684);
                    }
                    
                    Bottom = Bottom.ToUpper();

                    poptextFishName = new PopText(
                    Bottom,
                PopFinalScale);

                    // The reward is consumed before the count is cleared, and the new texts are
                    // then laid out by SetPositionsOnRotate.
                    player.livestats.COnsumeTI(player);

                    SetPositionsOnRotate(player);

                    player.livestats.TI_Cnt = 0;
                    
                    // The buttons switch to their OK state and are laid out again for it.
                    catchbuttons.FlipToOKFromOpen();
                    catchbuttons.SetPositionsOnRotate();
                   
                }


            }
        }

        /// <summary>
        /// Skipped while results are blocked or the fish object is being force-updated; when the
        /// pre-results screen is active, it is drawn alone.
        /// </summary>
        public void DrawCatchResultManager()
        {
            if (GameFlags.BlockResults == true) return;

            if (GameFlags.ForceUpdateFishObject == true) return;

            if(PreRsultsManager.IsACtive==true)
            {
                preresults.DrawPreRsultsManager();
                return;
            }

            // ExitLerper.Value is 0 while the panel is shown and -1 after the slide, moving
            // everything by up to 1024 units. CentrePoint is added because text and frame
            // positions are offsets from it.
            Vector2 OffsetDraw = new Vector2(0, ExitLerper.Value * 1024f);

            OffsetDraw += CentrePoint;


            // Draw order sets the layering: the frame goes first, behind all text, and the rank
            // and cash panels go last, on top.
            catchframe.DrawCatchFrame(OffsetDraw);

            if (BlockHeading==false)
            {
                poptext.DrawPopText(OffsetDraw);
            }

            if (poptextFishName != null)
            {
                poptextFishName.DrawPopText(OffsetDraw);
            }

            if (poptextSetComplete != null)
            {
                poptextSetComplete.DrawPopText(OffsetDraw);
            }
            if (poptextNEW != null)
            {
                poptextNEW.DrawPopText(OffsetDraw);
            }

            if (DrawFish == true)
            {
                // The icon also receives the slide offset on its own, without CentrePoint; the
                // trade panel below uses only that offset.
                fishcatchicon.DrawFishCatchIcon(OffsetDraw, new Vector2(0, ExitLerper.Value * 1024f));
            }
            else
            {
                fishhinttext.DrawFailHintText(OffsetDraw);
            }

            if(forcurrenttrade!=null)
            {
                forcurrenttrade.DrawForCurrentTrade(new Vector2(0, ExitLerper.Value * 1024f));
            }


            catchbuttons.DrawCatchButtons(OffsetDraw);
            
            if(PlayingAdvert==true)
            {
                advertplayer.DrawAdvertHolderForGettingBait();
            }

            if(rank!=null)
            {
                rank.DrawRank(OffsetDraw);
            }

            if(watchforcashrenderer!=null)
            {
                watchforcashrenderer.DrawWatchForCashRenderer();
            }

        }

        /// <summary>
        /// Lays out every part relative to CentrePoint. It is called from the constructor, whenever
        /// the rotation flips, and after the treasure island texts are swapped.
        /// </summary>
        public void SetPositionsOnRotate(Player player)
        {
            if(PreRsultsManager.IsACtive==true)
            {
                preresults.SetPositinsOnRotate();
            }

            float TopY;
            float MiddleIncrementY;
            float ClampUpper;

            // Landscape starts at -170 scaled by the upward screen ratio, with 35-unit steps and
            // clamp 65; portrait uses fixed values of -130, 26 and 75.
            TopY = -170f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            MiddleIncrementY = 35;
            ClampUpper = 65;
            
    
            if (Orientation.IsLandscape==false)
            {
                TopY = -130;
                ClampUpper = 75;
                MiddleIncrementY = 26;
            }



            // The centre is half the reference width across and 300 down, in both orientations.
            CentrePoint = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, 300f);
            if (Orientation.IsLandscape == false)
                CentrePoint.Y = 300f;

            catchframe.SetPositionsOnRotate();
            
            // Lines stack downward from TopY: NEW at TopY, then poptext, fish name and set
            // complete, each one step lower, skipping absent lines. In portrait with all four
            // present they sit at -130, -104, -78 and -52; in landscape the results are multiplied
            // by the Steam scale factor.
            if (poptextNEW != null)
            {
                poptextNEW.SetPositionsOnRotate(ClampUpper);
                poptextNEW.vLocation = new Vector2(0f, TopY);
                if(Orientation.IsLandscape==true)
                {
                    poptextNEW.vLocation *= FlagSettings.ScaleFactorForSteam;
                }
            }

            
            // poptext always exists here, so it is placed without a null check.
            poptext.SetPositionsOnRotate(ClampUpper);

            TopY += MiddleIncrementY;
            poptext.vLocation = new Vector2(0f, TopY);
            if (Orientation.IsLandscape == true)
            {
                poptext.vLocation *= FlagSettings.ScaleFactorForSteam;
            }

            if (poptextFishName != null)
            {
                TopY += MiddleIncrementY;
                poptextFishName.SetPositionsOnRotate(ClampUpper);
                poptextFishName.vLocation = new Vector2(0f, TopY);

                if (Orientation.IsLandscape == true)
                {
                    poptextFishName.vLocation *= FlagSettings.ScaleFactorForSteam;
                }
            }

            if (poptextSetComplete != null)
            {
                TopY += MiddleIncrementY;
                poptextSetComplete.SetPositionsOnRotate(ClampUpper);
                poptextSetComplete.vLocation = new Vector2(0f, TopY);

                if (Orientation.IsLandscape == true)
                {
                    poptextSetComplete.vLocation *= FlagSettings.ScaleFactorForSteam;
                }
            }

            

            // Only one of the icon and the hint exists, chosen by DrawFish.
            if (DrawFish == true)
            {
                fishcatchicon.SetPositionsOnRotate();

            }
            else
            {
                fishhinttext.SetPositionsOnRotate();
            }

            catchbuttons.SetPositionsOnRotate();

            if(rank!=null)
            {
                rank.SetPositionOnRotate();
            }

            if(forcurrenttrade!=null)
            {
                forcurrenttrade.SetPositionsOnRotate();
            }

            if(watchforcashrenderer!=null)
            {
                watchforcashrenderer.SetPositionsOnRotate();
            }

        }

    }
}
