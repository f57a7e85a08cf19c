/*
 * Chooses what the player hooks on one catch and stores the result as a fish index, a special-drop
 * kind and advert flags. The constructor merges the catch modifiers of both bait slots and the
 * hook, and asks FishData.GetFish for a base index. It then runs a fixed series of overrides, each
 * able to replace the earlier result: a forced catch on Isla, the tutorial script in
 * CheckTutorials, junk mail or money adverts, the no-bait rule, two FlagSettings switches and a
 * Treasure Island counter. GetUntilNextTutorial reuses CheckTutorials as a preview to report how
 * many catches remain before the next objective, and GetName and GetCaughtString turn the final
 * choice into display text.
 */
using DesertIslandFishing.FishingGameMode.GameController.CastingMechanic;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Tutorials.Individual;
using DesertIslandFishing.WorldRenderer.Island;
using System;
using Localization = SEngine.Localization;
using GameHUD = DesertIslandFishing.GeneralUI.GameHUD;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator
{
    /// <summary>
    /// All fields are public and callers read them after construction; within this class only the
    /// constructor assigns them.
    /// </summary>
    class FishDrop
    {
        public Fish fish;
        /// <summary>
        /// Index into fishdata.fish holding the value left after every override; the fish field is
        /// read from it at the end of the constructor.
        /// </summary>
        public int FishIndex;

        /// <summary>
        /// None for ordinary catches; CheckTutorials sets it to a tutorial item kind, and it
        /// switches the text returned by GetName and GetCaughtString.
        /// </summary>
        public SpecialDrop specialdrop;

        /// <summary>
        /// Only ever set to true here, never back to false, so both this and DropIsAdvert end true
        /// when both forcing switches are on.
        /// </summary>
        public bool DropIsInterstitial;
        public bool DropIsAdvert;

        /// <summary>
        /// True only when WillBringMoneyAdvert picked the TV drop; the no-bait rule and
        /// ForceWatchAdvert set DropIsAdvert without it.
        /// </summary>
        public bool MoneyAdvert = false;
        /// <summary>
        /// Filled by GetFish through its out parameter.
        /// </summary>
        public bool SPB;

        /// <summary>
        /// Ranges from 0 to 3: one for each bait slot holding something other than the fish-flakes
        /// default, and one for a hook other than the default hook.
        /// </summary>
        public int ThingsEquiped = 0;

        /// <summary>
        /// Copied from the selected bait before any override runs, so it records what the player
        /// actually used.
        /// </summary>
        public int BaitIndexUsed_ForBahviourTrack;

        private static int LastFishIndex = -1;

        /// <summary>
        /// UsefulBoolean belongs to the caller: the Isla forced catch can fire only while it is
        /// false, and firing sets it to true. IsForTinCard is passed on only to
        /// WillBringMoneyAdvert.
        /// </summary>
        public FishDrop(Player player, FishData fishdata, int CurrentDepth, int IndeFromList, ref bool UsefulBoolean, bool IsForTinCard)
        {
            BaitIndexUsed_ForBahviourTrack = player.inventory.hookinventory.SelectedBait_ForFishDrop;

            CatchMod CatchMod_Bait0 = player.inventory.hookinventory.GetBaitCatchMod(player, GameHUD.CurrentBaitHook.InventorySlot.BaitZero);
            CatchMod CatchMod_Bait1 = player.inventory.hookinventory.GetBaitCatchMod(player, GameHUD.CurrentBaitHook.InventorySlot.BaitOne);
            CatchMod CatchMod_Hook = player.inventory.hookinventory.GetHookCatchMod(player);

            if (player.inventory.hookinventory.SelectedBait_ForFishDrop > -1 && player.inventory.hookinventory.SelectedBait_ForFishDrop != GameFlags.DefaultBait_FishFlakes)
            {
                ThingsEquiped++;
            }

            if (player.inventory.hookinventory.SelectedSecondaryBait_ForFishDrop > -1 && player.inventory.hookinventory.SelectedSecondaryBait_ForFishDrop != GameFlags.DefaultBait_FishFlakes)
            {
                ThingsEquiped++;
            }

            if (player.inventory.hookinventory.SelectedHook_ForFishDrop > -1 && player.inventory.hookinventory.SelectedHook_ForFishDrop != GameFlags.DefaultBait_HookIndex)
            {
                ThingsEquiped++;
            }

            // The modifiers are merged into a fresh CatchMod in the order bait 0, hook, bait 1.
            // The merged BaitUID and SecondBaitUID are tested against -1 further down to detect
            // fishing with no bait.
            CatchMod MergerMod = new CatchMod();
            MergerMod.Merge(CatchMod_Bait0);
            MergerMod.Merge(CatchMod_Hook);
            MergerMod.Merge(CatchMod_Bait1);



            // The base pick uses depth, the selected hero, the island, the merged modifiers and
            // the hook/bait data; every block below may replace this index.
            FishIndex = fishdata.GetFish(CurrentDepth,
                                    player.herocontainer.GetCurentlySelectedHero(),
                                    GameFlags.GetIslandName(),
                                    MergerMod, player.livestats.hookbaitdata, out SPB, player);

            

            // Runs before specialdrop is set, so the tutorial script can still replace a forced
            // catch.
            CheckForcedCatch(CurrentDepth, ref UsefulBoolean, player);
            




            // Reset here so the junk-mail test below sees None unless CheckTutorials assigned a
            // special item.
            specialdrop = SpecialDrop.None;

            // The tutorial script runs only until AllTutorialsComplete is recorded; its out values
            // are discarded here.
            if (!player.stats.HasThisTutorialBeenCompleted(TutorialType.AllTutorialsComplete))
            {

                CheckTutorials(player, CurrentDepth, ref specialdrop, ref FishIndex, ref DropIsInterstitial, out int FishToNextObjective, out TutorialType nexttiral, false);

            }

            MoneyAdvert = false;

            // Skipped when a tutorial item was chosen, so junk mail and adverts never displace it.
            // Junk mail is tested first and wins over the money advert.
            if (specialdrop == SpecialDrop.None && player.stats.HasThisTutorialBeenCompleted(TutorialType.GotFirstJunkMail))
            {
                if (player.stats.WillBringJunkMail(player))
                {
                    FishIndex = GameFlags.GetInterstaitialDrop();
                    DropIsInterstitial = true;
                }
                else if (player.stats.WillBringMoneyAdvert(player, IsForTinCard))
                {
                    FishIndex = GameFlags.TVIndex;
                    DropIsAdvert = true;
                    MoneyAdvert = true;
                }
            }

            // With no bait in either slot and away from Treasure Island, the catch is always junk
            // mail or the TV advert, replacing any index chosen above. Next(0, 2) == 0 gives one
            // chance in two under Random's exclusive upper bound, and while GotFirstJunkMail is
            // incomplete the advert is always chosen.
            if (MergerMod.BaitUID == -1 && MergerMod.SecondBaitUID == -1 && GameFlags.GetIslandName() != IslandName.TreasureIsland)
            {
                if (Game1.Rnd.Next(0, 2) == 0 && player.stats.HasThisTutorialBeenCompleted(TutorialType.GotFirstJunkMail))
                {
                    FishIndex = GameFlags.GetInterstaitialDrop();
                    DropIsInterstitial = true;
                }
                else
                {
                    FishIndex = GameFlags.TVIndex;
                    DropIsAdvert = true;
                }
            }


            





            // These switches apply after all game rules. When both are set, ForceWatchAdvert runs
            // last, so FishIndex ends on the TV index.
            if (FlagSettings.ForceInterstitials)
            {
                FishIndex = GameFlags.GetInterstaitialDrop();
                DropIsInterstitial = true;
            }

            if (FlagSettings.ForceWatchAdvert)
            {
                FishIndex = GameFlags.TVIndex;
                DropIsAdvert = true;
            }

            // Treasure Island with a positive TI_Tns value takes precedence over everything above.
            // The value is lowered through SmartAddValue_MinimumThreshold, the index is fixed, and
            // specialdrop is cleared so GetName uses the fish name.
            if (GameFlags.GetIslandName() == IslandName.TreasureIsland && player.stats.TI_Tns.SmartGetValue(false, 0) > 0)
            {
               
                player.stats.TI_Tns.SmartAddValue_MinimumThreshold(true, -4, 0, 0);
                FishIndex = 259;
                specialdrop = SpecialDrop.None;

                player.livestats.TIc = true;
            }

            // Whichever step set it last, FishIndex must be a valid index into fishdata.fish at
            // this point.
            fish = fishdata.fish[FishIndex];
        }

        /// <summary>
        /// Preview call that passes depth 0 and throwaway refs with the skip flag set to true, so
        /// the guarded counter changes and tutorial activations in CheckTutorials do not run. It
        /// returns the catches left before the next objective, or -1 when the active step sets no
        /// count.
        /// </summary>
        public static int GetUntilNextTutorial(Player player, out TutorialType nexttutiral)
        {
            SpecialDrop v = SpecialDrop.None;
            int k = -1;
            bool pi = false;
            int z;
            CheckTutorials(player, 0, ref v, ref k, ref pi, out z, out nexttutiral, true);
            return z;
        }


        /// <summary>
        /// Fires only on Isla at depths above 15, only while the caller's flag is false, and only
        /// if the CDPlayerIndex entry has never been caught; then a roll of Next(0, 3) == 0 forces
        /// it. Example: depth 16 on Isla, never caught, roll 0 → FishIndex becomes CDPlayerIndex
        /// and UsefulBoolean becomes true, so later calls with that flag skip the roll.
        /// </summary>
        private void CheckForcedCatch(int CurrentDepth, ref bool UsefulBoolean, Player player)
        {
            if (CurrentDepth > 15 && GameFlags.GetIslandName() == IslandName.Isla && !UsefulBoolean)
            {
                if (player.collection.collectionentries[GameFlags.CDPlayerIndex].HasBeenCaughtAtLeastOnce() == false)
                {
                    if (Game1.Rnd.Next(0, 3) == 0)
                    {
                        UsefulBoolean = true;
                        FishIndex = GameFlags.CDPlayerIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the tutorial steps in a fixed order and acts on the first incomplete one, writing
        /// the forced fish index, the special drop and the remaining-catch count through the ref
        /// and out parameters. A branch that sets no index leaves FishIndex as passed in, so the
        /// GetFish result stands. SkipRestCounterForRader marks a preview: most writes to
        /// TutorialManager state are guarded by it, so GetUntilNextTutorial can query without
        /// advancing the script.
        /// </summary>
        private static void CheckTutorials(Player player, int CurrentDepth, ref SpecialDrop specialdrop, ref int FishIndex, ref bool DropIsInterstitial, out int FishToNextObjective, out TutorialType nexttutorial, bool SkipRestCounterForRader = false)
        {
            // -1 means no count; only branches that know the remaining catches overwrite it.
            FishToNextObjective = -1;

            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtJournal) == false)
            {
                nexttutorial = TutorialType.HasCaughtJournal;
                specialdrop = SpecialDrop.Journal;
                FishIndex = GameFlags.JournalIndex;
                FishToNextObjective = 1;
            }
            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtRadar) == false && FlagSettings.DisableRader == false)
            {
                // Reached only when FlagSettings.DisableRader is false; otherwise the chain moves
                // on to the palm-pilot step.
                nexttutorial = TutorialType.HasCaughtRadar;
                specialdrop = SpecialDrop.Radar;
                FishIndex = GameFlags.RadarIndex;
                if (SkipRestCounterForRader == false)
                {
                    TutorialManager.ActivateTutorial(TutorialType.HasCaughtRadar);
                }
                FishToNextObjective = 1;
            }
            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtPalmPilot) == false)
            {
                // The step tests HasCaughtPalmPilot but reports CatchingPalmPilot as the next
                // tutorial.
                nexttutorial = TutorialType.CatchingPalmPilot;
                specialdrop = SpecialDrop.PalmPilot;
                FishIndex = GameFlags.PDAIndex;
                FishToNextObjective = 1;
            }
            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.ReelIn_GetLineIntoFishBar) == false)
            {
                nexttutorial = TutorialType.ReelIn_GetLineIntoFishBar;
                if (SkipRestCounterForRader == false)
                {
                    TutorialManager.ActivateTutorial(TutorialType.ReelIn_GetLineIntoFishBar);
                }
                // No count is set here, so a preview returns -1 during this step.
                FishIndex = GameFlags.FrnchAngelFishIndex;
            }
            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.ShowFishMap) == false)
            {
                nexttutorial = TutorialType.ShowFishMap;

                // Read before any increment below, so it holds the value the counter had on entry.
                int TutorialForceCounter = TutorialManager.TutorialForceTriggerCounter;
                // The map step needs French angel, emperor and driftwood held, forcing each
                // missing one in that order, and the count falls 4, 3, 2 and then 1 for the map
                // itself. Example: French angel held and emperor not → EmperorFishIndex with 3
                // left.
                if (player.collection.HowManyOfTheseFIshAreHeld(GameFlags.FrnchAngelFishIndex, true) == 0)
                {
                    if (SkipRestCounterForRader == false)
                    {
                        TutorialManager.TutorialForceTriggerCounter++;
                    }
                    FishIndex = GameFlags.FrnchAngelFishIndex;
                    FishToNextObjective = 4;
                }
                else if (player.collection.HowManyOfTheseFIshAreHeld(GameFlags.EmperorFishIndex, true) == 0)
                {
                    if (SkipRestCounterForRader == false)
                    {
                        TutorialManager.TutorialForceTriggerCounter++;
                    }
                    FishIndex = GameFlags.EmperorFishIndex;
                    FishToNextObjective = 3;
                }
                else if (player.collection.HowManyOfTheseFIshAreHeld(GameFlags.DriftwoodIndex, true) == 0)
                {
                    if (SkipRestCounterForRader == false)
                    {
                        TutorialManager.TutorialForceTriggerCounter++;
                    }

                    FishToNextObjective = 2;

                    FishIndex = GameFlags.DriftwoodIndex;
                }

                else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.ShowFishMap) == false)
                {
                    // The increment, the save block and the fish map flag are guarded by
                    // SkipRestCounterForRader, so a preview call reaching here leaves state as it was.
                    FishToNextObjective = 1;
                    if (SkipRestCounterForRader == false)
                    {
                        TutorialManager.TutorialForceTriggerCounter++;
                        GameFlags.BlockSave = true;
                        ShowFishMap.CatchingFishMap = true;
                    }
                    // With all three fish held, the fish-map item becomes the forced catch.
                    FishIndex = GameFlags.FishDepthIndex;

                    specialdrop = SpecialDrop.FishMap;

                }

                else
                {
                    if (TutorialForceCounter >= 3)
                    {

                        FishToNextObjective = 1;
                        TutorialManager.TutorialForceTriggerCounter++;
                        nexttutorial = TutorialType.LevelUp_SetComplete;
                        FishIndex = GameFlags.RockAngelFishIndex;
                    }

                }
            }
            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.LevelUp_SetComplete) == false)
            {
                nexttutorial = TutorialType.LevelUp_SetComplete;

                int FishCaught = player.stats.GetFishCaught();

                // Forces emperor (4 left), then sea grapes (3), then anchovy (2, skipped once
                // TriedToCatchAnchovy is complete), then rock angel (1). When all of these are
                // held it forces flame angel with 1 left.
                if (player.collection.HowManyOfTheseFIshAreHeld(GameFlags.EmperorFishIndex, true) == 0)
                {
                    FishIndex = GameFlags.EmperorFishIndex;
                    FishToNextObjective = 4;
                }
                else if (player.collection.HowManyOfTheseFIshAreHeld(GameFlags.SeaGrapes, true) == 0)
                {
                    FishIndex = GameFlags.SeaGrapes;
                    FishToNextObjective = 3;
                }
                else if (player.collection.HowManyOfTheseFIshAreHeld(GameFlags.Anchovy, true) == 0 && player.stats.HasThisTutorialBeenCompleted(TutorialType.TriedToCatchAnchovy) == false)
                {
                    FishIndex = GameFlags.Anchovy;
                    FishToNextObjective = 2;
                }
                else if (player.collection.HowManyOfTheseFIshAreHeld(GameFlags.RockAngelFishIndex, true) == 0)
                {
                    FishIndex = GameFlags.RockAngelFishIndex;
                    FishToNextObjective = 1;

                }
                else
                {
                    FishToNextObjective = 1;
                    FishIndex = GameFlags.FlameAngel;
                }

                // While TeachShallowCast is the active tutorial, rock angel replaces whatever this
                // step chose above.
                if (TutorialManager.activeTutorial == TutorialType.TeachShallowCast)
                {
                    FishIndex = GameFlags.RockAngelFishIndex;
                }
            }
            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.PixonaRevealed) == false)
            {
                // No count is set here; the Pixona item is forced until that tutorial completes.
                nexttutorial = TutorialType.PixonaRevealed;
                specialdrop = SpecialDrop.Pixona;
                FishIndex = GameFlags.SelvanexIndex;
            }


            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.PixonaRevealed) && player.collection.HasBeenCaughtAtLeastOnce(GameFlags.Anchovy) == false)
            {
                // After Pixona, anchovy is forced until it has been caught at least once.
                nexttutorial = TutorialType.HasCaughtTackleBox;
                FishIndex = GameFlags.Anchovy;
            }
            else
            {

                nexttutorial = TutorialType.HasCaughtTackleBox;
                int FishCaught = player.stats.GetFishCaught();

                // From here the choice depends on the total fish caught. Example: 9 → sardine; 8
                // or 10 → no override; 11 or more → tackle box, until it has been caught and the
                // shop has been opened.
                if (FishCaught == 9)
                {
                    FishIndex = GameFlags.SardineIndex;
                }
                else if (FishCaught != 8 && FishCaught != 10)
                {
                    // Tested before the higher thresholds, so the tackle box keeps returning until
                    // both of its conditions hold.
                    if (FishCaught >= 11 && (!player.collection.HasBeenCaughtAtLeastOnce(GameFlags.TackleBoxCatchIndex) || !player.stats.HasThisTutorialBeenCompleted(TutorialType.OpenShop)))
                    {
                        FishIndex = GameFlags.TackleBoxCatchIndex;
                        specialdrop = SpecialDrop.TackleBox;
                    }
                    else if (FishCaught > 13)
                    {
                        // Above 13, the bait catalogue is forced once the shop is open and basic
                        // bait is not yet revealed.
                        if (!player.stats.HasThisTutorialBeenCompleted(TutorialType.RevealeBasicBait) && player.stats.HasThisTutorialBeenCompleted(TutorialType.OpenShop))
                        {
                            FishIndex = GameFlags.BaitCataloguIndex;
                        }
                        else if (FishCaught > 14)
                        {
                            // Above 14, guppy and then fish-in-a-bag are forced only while bait
                            // slot zero holds bait 10.
                            if (!player.collection.HasBeenCaughtAtLeastOnce(GameFlags.Guppy) && player.inventory.hookinventory.GetSelectedBait((GameHUD.CurrentBaitHook.InventorySlot.BaitZero)) == 10)
                            {
                                FishIndex = GameFlags.Guppy;
                            }
                            else if (!player.collection.HasBeenCaughtAtLeastOnce(GameFlags.FishInABag) && player.inventory.hookinventory.GetSelectedBait((GameHUD.CurrentBaitHook.InventorySlot.BaitZero)) == 10)
                            {
                                FishIndex = GameFlags.FishInABag;
                            }
                            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.GotFirstJunkMail) == false && player.stats.HasThisTutorialBeenCompleted(TutorialType.TinderCardIntro))
                            {
                                // The remaining steps share
                                // TutorialManager.TutorialForceTriggerCounter: each live call that
                                // reaches a step adds one, and the step's item drops only once the
                                // counter is past that step's threshold.
                                if (TutorialManager.TutorialForceTriggerCounter > 20)
                                {
                                    // A preview still sets the interstitial flag but leaves
                                    // FishIndex untouched.
                                    DropIsInterstitial = true;
                                    if (SkipRestCounterForRader == false)
                                    {
                                        FishIndex = GameFlags.GetInterstaitialDrop();
                                    }
                                }
                                if (SkipRestCounterForRader == false)
                                {
                                    TutorialManager.TutorialForceTriggerCounter++;
                                }
                            }
                            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.UnlockHooks) == false && player.stats.HasThisTutorialBeenCompleted(TutorialType.TinderCardIntro) && player.stats.HasThisTutorialBeenCompleted(TutorialType.GotFirstJunkMail))
                            {
                                // Example: the call that sees the counter at 13 forces the hook
                                // catalogue, resets the counter to 0, then increments it to 1, so
                                // about another dozen calls pass before the step's item can come
                                // back.
                                if (TutorialManager.TutorialForceTriggerCounter > 12)
                                {
                                    FishIndex = GameFlags.HookCatalogueIndex;
                                    if (SkipRestCounterForRader == false)
                                    {
                                        TutorialManager.TutorialForceTriggerCounter = 0;
                                    }
                                }
                                if (SkipRestCounterForRader == false)
                                {
                                    TutorialManager.TutorialForceTriggerCounter++;
                                }
                            }
                            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.UnlockHooks) && player.stats.HasThisTutorialBeenCompleted(TutorialType.HasUnlockedExpertBait) == false)
                            {
                                if (TutorialManager.TutorialForceTriggerCounter > 18)
                                {
                                    FishIndex = GameFlags.ExpertBaitCatalogue;
                                    if (SkipRestCounterForRader == false)
                                    {
                                        TutorialManager.TutorialForceTriggerCounter = 0;
                                    }
                                }
                                if (SkipRestCounterForRader == false)
                                {
                                    TutorialManager.TutorialForceTriggerCounter++;
                                }
                            }
                            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.GotFirstJunkMail) && player.stats.HasThisTutorialBeenCompleted(TutorialType.HasRevealedAquarium) == false)
                            {
                                if (TutorialManager.TutorialForceTriggerCounter > 12)
                                {
                                    specialdrop = SpecialDrop.Aquarium;
                                    FishIndex = GameFlags.AquariumCatchIndex;
                                    if (SkipRestCounterForRader == false)
                                    {
                                        TutorialManager.TutorialForceTriggerCounter = 0;
                                    }
                                }
                                if (SkipRestCounterForRader == false)
                                {
                                    TutorialManager.TutorialForceTriggerCounter++;
                                }
                            }
                            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasRevealedAquarium) && player.stats.HasThisTutorialBeenCompleted(TutorialType.ShopIconTutorial) == false && FlagSettings.ShiftShopToAlwaysOpen == false)
                            {
                                // The shop-icon, customization and rating steps never reset the
                                // counter, so once it passes their threshold the item is forced on
                                // every call while the step stays active.
                                if (TutorialManager.TutorialForceTriggerCounter > 9)
                                {
                                    specialdrop = SpecialDrop.ShopIcon;
                                    FishIndex = GameFlags.ShopIconCatchIndex;

                                }
                                if (SkipRestCounterForRader == false)
                                {
                                    TutorialManager.TutorialForceTriggerCounter++;
                                }
                            }
                            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.IslandCustomization) == false && player.stats.HasThisTutorialBeenCompleted(TutorialType.HasRevealedAquarium))
                            {
                                if (TutorialManager.TutorialForceTriggerCounter > 12)
                                {
                                    specialdrop = SpecialDrop.CustomizationIcon;
                                    FishIndex = GameFlags.CustomizationIndex;

                                }
                                if (SkipRestCounterForRader == false)
                                {
                                    TutorialManager.TutorialForceTriggerCounter++;
                                }
                            }
                            else if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasRatedGame) == false && player.stats.HasThisTutorialBeenCompleted(TutorialType.IslandCustomization) && player.trades.TotalTradesCompleted >= 3)
                            {
                                // This step also needs at least three completed trades.
                                if (TutorialManager.TutorialForceTriggerCounter > 9)
                                {
                                    specialdrop = SpecialDrop.RateOurGame_CustomerSurvey;
                                    FishIndex = GameFlags.RateOurGame_CustomerSurveyIndex;

                                }
                                if (SkipRestCounterForRader == false)
                                {
                                    TutorialManager.TutorialForceTriggerCounter++;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Ordinary catches use the fish's own name. Special drops use a fixed localized text in
        /// upper case, and any kind without a case here returns a single space.
        /// </summary>
        public string GetName()
        {
            if (specialdrop == SpecialDrop.None)
            {
                return fish.GetFishName();
            }

            switch (specialdrop)
            {

                case SpecialDrop.PalmPilot:
                    return Localization.Localization.GetText(1498).ToUpper();
                case SpecialDrop.FishMap:
                    return Localization.Localization.GetText(295).ToUpper();
                case SpecialDrop.Journal:
                    return Localization.Localization.GetText(289).ToUpper();
                case SpecialDrop.TackleBox:
                    return Localization.Localization.GetText(1642).ToUpper();
                case SpecialDrop.Pixona:
                    return Localization.Localization.GetText(1897).ToUpper();
                case SpecialDrop.Aquarium:
                    return Localization.Localization.GetText(2012).ToUpper();
                case SpecialDrop.ShopIcon:
                    return Localization.Localization.GetText(2028).ToUpper();
                case SpecialDrop.Radar:
                    return Localization.Localization.GetText(1198).ToUpper();
                case SpecialDrop.CustomizationIcon:
                    return Localization.Localization.GetText(1533).ToUpper();
                case SpecialDrop.RateOurGame_CustomerSurvey:
                    return Localization.Localization.GetText(2101).ToUpper();
            }
            return " ";
        }

        /// <summary>
        /// Returns one of two localized upper-case strings, chosen by whether the drop is a special
        /// item.
        /// </summary>
        public string GetCaughtString()
        {
            if (specialdrop == SpecialDrop.None)
            {
                return Localization.Localization.GetText(0).ToUpper();
            }

            return Localization.Localization.GetText(297).ToUpper();
        }
    }
}
