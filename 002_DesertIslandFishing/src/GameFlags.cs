/*
 * Holds the game's shared static state: tutorial and HUD gating flags, unlock flags, and fixed
 * item indices used to recognise special catches. When a player loads, SetFlagsOnLoadingPlayer
 * rebuilds the unlock flags from that player's completed tutorials and collection.
 * ResetFlagsForCloudSave restores starting values, and ResetOnSwapCharacter clears only cast and
 * tutorial progress state. HUD code asks CanThisTaskBarShortCutBeTapped, AllowTap and
 * CanThisLerpOn, which combine the UI_*Enabled and UI_Block*Tap flags in different ways.
 * ForceRecheckUI is raised after a batch of flag changes. Every member is static, so any caller
 * sees and changes the same values, with no locking.
 */
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.PalmPilot;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using FreindDisplayManager = DesertIslandFishing.PalmPilot.FreindDisplayManager;
using GameHUD = DesertIslandFishing.GeneralUI.GameHUD;

namespace DesertIslandFishing
{
    /// <summary>
    /// Never instantiated in practice: all members are static, so the class acts as one global
    /// store whose values last for the whole process until a reset method rewrites them.
    /// </summary>
    class GameFlags
    {

        internal static bool IsOptimalTime;
        internal static bool ForceUpdateFishObject;

        internal static float ReferencedDeltaTime;

        internal static float SayThisMultiplierForSteam = 1.0f;
        internal static bool ScrebTradesForAccessability = false;

        internal static bool ObjectiveSummaryIsEnabled = false;

        internal static int CountOfTradesBeforeSell = 4;


        internal static Vector3 CameraPosToSwapTo;
        internal static Vector2 CameraPosZoomOriginToSwapTo;
        internal static bool SwitchCamPosOnGameStateChange;


        /// <summary>
        /// The starting values in this block are written again in ResetFlagsForCloudSave, so a
        /// default changed here must also be changed there, or a reset will not match a fresh
        /// launch.
        /// </summary>
        internal static bool JustHooked_ForTutorial = false;
        internal static bool BlockLowHighFlasher = false;
        internal static bool BlockExitFromDevice = false;
        internal static bool BlockFishMapNavigation = false;
        internal static bool FlashSpecialFishForFishMapTutorial = false;
        /// <summary>
        /// Holds the same value as RockAngelFishIndex below; the two are separate fields, so
        /// changing one does not change the other.
        /// </summary>
        internal static int SpecialFishIndexForFlashTutorial = 96;
        internal static bool ForceCLoseFishMap = false;
        internal static bool BlockResults = false;
        internal static bool LerpOffShortcutsDuringCastNow = false;
        internal static bool LerpOnShortcutsCast_OrCatch_Over = false;
        internal static bool LerpOnJournal_AFterCatch = false;
        internal static bool IsInGame = false;
        internal static bool IsTuggingTheFish = false;
        /// <summary>
        /// Not constant, but ResetFlagsForCloudSave writes these three back to exactly these
        /// values.
        /// </summary>
        internal static int MaxLevel = 99;
        internal static int MaxTBLevel = 499;
        internal static int HelNineThousand = 292;

        /// <summary>
        /// An Enabled flag decides whether a HUD icon may slide on (CanThisLerpOn). For the fish
        /// map, journal, tackle box and shop icon, CanThisTaskBarShortCutBeTapped also requires the
        /// matching Block flag to be false before a tap counts.
        /// </summary>
        internal static bool UI_JournalEnabled = false;
        internal static bool UI_FishMapEnabled = false;
        internal static bool UI_HeroSelectEnabled = false;
        internal static bool UI_TackleBoxEnabled = false;
        internal static bool UI_PalmPilotEnabled = false;
        /// <summary>
        /// Starts true, unlike its neighbours, but the shop button still needs UI_PalmPilotEnabled
        /// as well in all three query methods.
        /// </summary>
        internal static bool UI_PShopEnabled = true;
        internal static bool UI_AQuariumEnabled = false;
        internal static bool UI_ShopIconEnabled = false;
        internal static bool UI_BlockShopIconTap = false;
        internal static bool UI_CODIconEnabled = false;

        /// <summary>
        /// Raised by SetFlagsOnLoadingPlayer, CheckFlagsOnLoad_DEBUG and
        /// StartTackleBoxRevealTutorial after they change several flags at once; only
        /// ResetFlagsForCloudSave lowers it here.
        /// </summary>
        internal static bool ForceRecheckUI = false;

        /// <summary>
        /// A Block flag stops taps without hiding the icon. AllowTap reads mostly these flags,
        /// while CanThisLerpOn ignores them.
        /// </summary>
        internal static bool UI_BlockJournalTap = false;
        internal static bool UI_BlockFishMapTap = false;
        internal static bool UI_BlockTackleBoxTap = false;
        internal static bool UI_BlockHeroTap = false;
        internal static bool UI_BlockPalmPilotTap = false;
        /// <summary>
        /// Starts blocked; it is cleared only when the HasRevealedAquarium tutorial is complete or
        /// when tutorials are skipped in CheckFlagsOnLoad_DEBUG.
        /// </summary>
        internal static bool UI_BlockAquariumTap = true;

        internal static bool ShortCutButtonsAreOffScreen = false;

        /// <summary>
        /// Stays true until the player has completed RevealeBasicBait, which
        /// SetFlagsOnLoadingPlayer checks.
        /// </summary>
        internal static bool UI_BlockDrawOfHookBait = true;



        internal static bool ForceResetCastingGame = false;

        internal static bool BlockJunkMailDrop = true;
        /// <summary>
        /// Lowered on load only when player.stats.ShouldJunkMailBeUnlocked() is true.
        /// </summary>
        internal static bool UI_JunkMailUIBlocked = true;

        internal static bool ForceCatchAndCoinUpdate = false;



        internal static bool UseRefDeltaTimeForHero = false;
        internal static bool BlockProgressFromCastingStateForTutorial = false;
        internal static bool BlockCastingFromUpdatingOrRendering = false;
        internal static bool BlockInputOnCastGame = false;
        internal static bool BlockInputOnTapHookToBite = false;
        internal static bool BlocCursorInCastGame_HackForTutorial = false;
        internal static bool HackBlockCastDraw = false;
        internal static bool BlockPerfectHook = false;


        /// <summary>
        /// Raised on load by the bait and hook tutorials. The basic bait, basic hook and expert
        /// hook flags are also raised as a side effect of CanThisTaskBarShortCutBeTapped.
        /// </summary>
        internal static bool TackleBox_Shop_HasBasicHooks = false;
        internal static bool TackleBox_Shop_HasExpertHooks = false;
        internal static bool TackleBox_Shop_HasBasicBait = false;
        internal static bool TackleBox_Shop_HasExpertBait = false;

        internal static bool ForceArrowOnTackleBox = false;

        internal static bool FishCatchTutorialChecksEnabled = false;
       internal static bool CopyDeltaTimeForBar = false;



        /// <summary>
        /// Private, so other code reaches it only through SetIslandName and GetIslandName;
        /// ResetFlagsForCloudSave puts it back to BasicStartingIsland.
        /// </summary>
        static IslandName islandname = IslandName.BasicStartingIsland;
        internal static bool AlloTinderCards = false;

        internal static bool UnlockAllPets = false;

        internal static bool ForceUnlockCDPlayer = false;
        internal static bool IslandCustomizationFromPalmPilot = false;

        /// <summary>
        /// Item indices are compared with catch indices in collection lookups and in
        /// ThisFishCanHaveShowButton. They are plain static ints rather than const, but nothing
        /// here writes them after initialisation, and no reset method touches them.
        /// </summary>
        internal static int CDPlayerIndex = 330;
        internal static int Game_AquaLand = 54;
        internal static int Game_ET = 79;
        internal static int Game_ClickSim = 350;
        internal static int Music_CasstteTape_NWFOF = 41;
        internal static int Music_VinylRecord_SurfFeast = 161;
        internal static int Music_RainbowRecord_Collide = 162;
        internal static int Music_PinkRecord_Inhaler = 163;
        internal static int Music_CompactDisc_feast = 192;
        internal static int BlueScreenIndex = 411;
        internal static int XmasPic = 412;
        internal static int CarBumper = 106;
        internal static int TVIndex = 105;
        internal static int ClamIndex = 259;
        internal static int JournalIndex = 491;
        internal static int PDAIndex = 492;
        internal static int BaitCataloguIndex = 493;
        internal static int HookCatalogueIndex = 494;
        internal static int RadarIndex = 558;
        /// <summary>
        /// Two fields hold the same value; ThisFishCanHaveShowButton compares against
        /// ExpertBaitCatalogue only.
        /// </summary>
        internal static int ExpertBaitCatalogue = 495;
        internal static int ExpertBaitCatalogueIndex = 495;
        internal static int SelvanexIndex = 496;
        internal static int TackleBoxCatchIndex = 497;
        internal static int FishDepthIndex = 498;
        internal static int AquariumCatchIndex = 556;
        internal static int CustomizationIndex = 559;

        internal static int ShopIconCatchIndex = 557;

        /// <summary>
        /// Not part of either reset method, so its value carries across cloud-save resets and
        /// character swaps.
        /// </summary>
        internal static bool BlockSave = false;

        internal static int RockAngelFishIndex = 96;
        internal static int DriftwoodIndex = 155;
        internal static int EmperorFishIndex = 95;

        internal static int RateOurGame_CustomerSurveyIndex = 560;
        internal static int FrnchAngelFishIndex = 94;

        internal static int SeaGrapes = 255;
        internal static int Anchovy = 368;

        internal static int FlameAngel = 97;


        internal static int SardineIndex = 0;
        internal static int Guppy = 57;

        internal static int FishInABag =69;

        internal static int BaliSculpture = 281;


        internal static int NRB = 23;
        internal static int NVRB = 24;
        internal static int NURB = 25;


        /// <summary>
        /// If Rnd is a System.Random, the upper bound is exclusive, so the result is 486 to 490.
        /// These are the same five indices that ThisIsJunkMail accepts, so every drop produced here
        /// counts as junk mail.
        /// </summary>
        internal static int GetInterstaitialDrop()
        {
            return Game1.Rnd.Next(486, 491);
        }

        /// <summary>
        /// The range is exclusive below and inclusive above: 485 gives false, 486 and 490 give
        /// true, and 491, which is JournalIndex, gives false.
        /// </summary>
        internal static bool ThisIsJunkMail(int FishIndex)
        {
            if(FishIndex > 485 && FishIndex <= 490)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the tutorial, HUD and unlock flags to their launch values so the next load
        /// starts from nothing unlocked. This matters because SetFlagsOnLoadingPlayer mostly only
        /// raises flags. Item indices, camera swap values, BlockSave, ForceExitShop and
        /// TwoPlayerAreACtive are left as they are.
        /// </summary>
        internal static void ResetFlagsForCloudSave()
        {
            JustHooked_ForTutorial = false;
            BlockLowHighFlasher = false;
            BlockExitFromDevice = false;
            BlockFishMapNavigation = false;
            FlashSpecialFishForFishMapTutorial = false;
            ForceCLoseFishMap = false;
            BlockResults = false;
            LerpOffShortcutsDuringCastNow = false;
            LerpOnShortcutsCast_OrCatch_Over = false;
            LerpOnJournal_AFterCatch = false;
            IsInGame = false;
            IsTuggingTheFish = false;
            MaxLevel = 99;
            MaxTBLevel = 499;
            HelNineThousand = 292;
            UI_JournalEnabled = false;
            UI_FishMapEnabled = false;
            UI_HeroSelectEnabled = false;
            UI_TackleBoxEnabled = false;
            UI_PalmPilotEnabled = false;
            ObjectiveSummaryIsEnabled = false;
            UI_PShopEnabled = true;
            UI_AQuariumEnabled = false;
            UI_ShopIconEnabled = false;
            UI_BlockShopIconTap = false;
            UI_CODIconEnabled = false;
            ForceRecheckUI = false;
            UI_BlockJournalTap = false;
            UI_BlockFishMapTap = false;
            UI_BlockTackleBoxTap = false;
            UI_BlockHeroTap = false;
            UI_BlockPalmPilotTap = false;
            // Set false here but true again further down; the later write wins, so after a reset
            // the aquarium tap ends blocked, matching the field's starting value.
            UI_BlockAquariumTap = false;
            ShortCutButtonsAreOffScreen = false;
            UI_BlockDrawOfHookBait = true;
            ForceResetCastingGame = false;
            BlockJunkMailDrop = true;
            UI_JunkMailUIBlocked = true;
            ForceCatchAndCoinUpdate = false;
            UseRefDeltaTimeForHero = false;
            BlockProgressFromCastingStateForTutorial = false;
            BlockCastingFromUpdatingOrRendering = false;
            BlockInputOnCastGame = false;
            BlockInputOnTapHookToBite = false;
            BlocCursorInCastGame_HackForTutorial = false;
            HackBlockCastDraw = false;
            BlockPerfectHook = false;
            TackleBox_Shop_HasBasicHooks = false;
            TackleBox_Shop_HasExpertHooks = false;
            TackleBox_Shop_HasBasicBait = false;
            TackleBox_Shop_HasExpertBait = false;
            ForceArrowOnTackleBox = false;
            FishCatchTutorialChecksEnabled = false;
            CopyDeltaTimeForBar = false;
            // Writes the private field directly rather than going through SetIslandName; the
            // effect is the same.
            islandname = IslandName.BasicStartingIsland;
            AlloTinderCards = false;
            UnlockAllPets = false;
            ForceUnlockCDPlayer = false;
            // These unlock flags are declared further down the class. Clearing them here lets
            // CanMicroGamesBeAccesed and CanCDPlayerBeAccessed, which only ever set them to true,
            // re-evaluate for the next player.
            CanBuySell = false;
            TVForAdsIsEnabled = false;
            CanRetryCatch = false;
            MicroGamesAvailable = false;
            CD_PlayerAvailable = false;
            // The final write to this flag in the method, so it decides the value the reset leaves
            // behind.
            UI_BlockAquariumTap = true;
            UI_AQuariumEnabled = false;
            CanPlaceIslandCustomization = false;
        }

        /// <summary>
        /// Clears only in-progress cast and tutorial-step state. HUD unlocks, shop stock flags and
        /// the island name survive a character swap.
        /// </summary>
        internal static void ResetOnSwapCharacter()
        {
            IsInGame = false;
            LerpOffShortcutsDuringCastNow = false;
            LerpOnShortcutsCast_OrCatch_Over = false;
            UseRefDeltaTimeForHero = false;
            BlockProgressFromCastingStateForTutorial = false;
            BlockCastingFromUpdatingOrRendering = false;
            FishCatchTutorialChecksEnabled = false;
            BlockPerfectHook = false;
        }

        

        internal static void SetIslandName(IslandName _islandname)
        {
            islandname = _islandname;
        }
        /// <summary>
        /// Created lazily on the first GetTableColourData call and then reused; every later caller
        /// receives that same instance.
        /// </summary>
        static FreindDisplayManager.TableColourData tablecolourdata;
        internal static FreindDisplayManager.TableColourData GetTableColourData()
        {
            if(tablecolourdata == null)
            {
                // Fixed colour values; the instance is built only while the field is still null.
                tablecolourdata = new FreindDisplayManager.TableColourData(new Vector3(0.1f, 0.1f, 0.3f), new Vector3(0.2f, 0.5f, 0.5f), Vector3.One, Vector3.One, 1f, 0.1f, true, true);
            }
          return tablecolourdata;
        }

        internal static IslandName GetIslandName()
        {
            return islandname;
        }

        /// <summary>
        /// Returns false for the special catch indices listed in the condition and for anything in
        /// the junk-mail range, and true otherwise. For example, 494 (HookCatalogueIndex) gives
        /// false, 488 gives false through ThisIsJunkMail, and 96 gives true.
        /// </summary>
        internal static bool ThisFishCanHaveShowButton(int ThisFishIndex)
        {
            if (ThisFishIndex == JournalIndex || ThisFishIndex == TackleBoxCatchIndex || ThisFishIndex == PDAIndex 
                || ThisFishIndex == AquariumCatchIndex || ThisFishIndex == ShopIconCatchIndex || ThisFishIndex == FishDepthIndex || ThisFishIndex == SelvanexIndex 
                || ThisFishIndex == BaitCataloguIndex || ThisFishIndex == ClamIndex || ThisFishIndex == ExpertBaitCatalogue || ThisFishIndex == HookCatalogueIndex
                || ThisFishIndex == RadarIndex || ThisFishIndex == CustomizationIndex || ThisFishIndex == RateOurGame_CustomerSurveyIndex)
            {
                return false;
            }

            if(ThisIsJunkMail(ThisFishIndex))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Does nothing unless FlagSettings.SkipAllTutorials is set. When it is set, it raises
        /// every HUD and shop unlock and marks tutorials complete on the player, so the game
        /// behaves as if all tutorials are done. It leaves BlockPerfectHook, MicroGamesAvailable
        /// and CD_PlayerAvailable as they are.
        /// </summary>
        internal static void CheckFlagsOnLoad_DEBUG(Player player)
        {
            if (FlagSettings.SkipAllTutorials)
            {
                AlloTinderCards = true;
                UI_JournalEnabled = true;
                UI_FishMapEnabled = true;
                UI_HeroSelectEnabled = true;
                UI_TackleBoxEnabled = true;
                ForceRecheckUI = true;
                UI_BlockJournalTap = false;
                UI_BlockFishMapTap = false;
                UI_BlockTackleBoxTap = false;
                UI_BlockPalmPilotTap = false;
                UI_PalmPilotEnabled = true;
                ObjectiveSummaryIsEnabled = true;
                UI_ShopIconEnabled = true;
                UI_BlockShopIconTap = false;
                UI_CODIconEnabled = true;

                TackleBox_Shop_HasBasicBait = true;
                TackleBox_Shop_HasExpertBait = true;
                TackleBox_Shop_HasBasicHooks = true;
                TackleBox_Shop_HasExpertHooks = true;


                UI_BlockDrawOfHookBait = false;
                UI_JunkMailUIBlocked = false;

                CanBuySell = true;
                CanPlaceIslandCustomization = true;
                TVForAdsIsEnabled = true;
                // Tutorial types are produced by casting the integers 0 to 29, so which tutorials
                // are marked depends on TutorialType's numeric values, not on its member names.
                for (int n = 0; n < 30; n++)
                {
                    player.stats.SetTutorialComplete((TutorialType)n);
                }

                CanRetryCatch = true;
                UI_BlockAquariumTap = false;
                UI_AQuariumEnabled = true;
            }
        }

        /// <summary>
        /// Works as a one-way latch: once MicroGamesAvailable is true, the method returns without
        /// checking anything. Catching any one of the three game items, or having seen the game
        /// shortcut advert, is enough to set it.
        /// </summary>
        internal static void CanMicroGamesBeAccesed(Player player)
        {
            if (!MicroGamesAvailable)
            {
                // The else-if chain stops at the first game item found, so at most one collection
                // lookup succeeds. The advert check below still runs either way.
                if (player.collection.HasBeenCaughtAtLeastOnce(Game_AquaLand))
                {
                    MicroGamesAvailable = true;
                }
                else if (player.collection.HasBeenCaughtAtLeastOnce(Game_ET))
                {
                    MicroGamesAvailable = true;
                }
                else if (player.collection.HasBeenCaughtAtLeastOnce(Game_ClickSim))
                {
                    MicroGamesAvailable = true;
                }

                if (player.stats.GetHasSeenAdvertForGameShortCut())
                {
                    MicroGamesAvailable = true;
                }
            }
        }

        /// <summary>
        /// Same latch pattern as CanMicroGamesBeAccesed: it is only ever set to true, once the CD
        /// player item has been caught.
        /// </summary>
        internal static void CanCDPlayerBeAccessed(Player player)
        {
            if (!CD_PlayerAvailable)
            {
                if (player.collection.HasBeenCaughtAtLeastOnce(CDPlayerIndex))
                {
                    CD_PlayerAvailable = true;
                }
            }
        }

        /// <summary>
        /// Requires both the Enabled flag and a clear Block flag for the fish map, journal, tackle
        /// box and shop icon. Hero select and the palm pilot check only their Enabled flag here.
        /// Any type not listed, such as Aquarium or Home, falls to the default and can be tapped.
        /// </summary>
        internal static bool CanThisTaskBarShortCutBeTapped(GameHUD.IconButtonType shortcut)
        {
            switch (shortcut)
            {
                case GameHUD.IconButtonType.FishMap:
                    return UI_FishMapEnabled && !UI_BlockFishMapTap;
                case GameHUD.IconButtonType.Journal:
                    return UI_JournalEnabled && !UI_BlockJournalTap;
                case GameHUD.IconButtonType.TackleBox:
                    return UI_TackleBoxEnabled && !UI_BlockTackleBoxTap;
                case GameHUD.IconButtonType.HeroSelect:
                    return UI_HeroSelectEnabled;
                case GameHUD.IconButtonType.PalmPilot:
                    return UI_PalmPilotEnabled;
                case GameHUD.IconButtonType.Options:
                    return true;
                case GameHUD.IconButtonType.ConnectToFriends:
                    return true;
                case GameHUD.IconButtonType.Shop:
                    return UI_PalmPilotEnabled && UI_PShopEnabled;
                case GameHUD.IconButtonType.ShopIcon:
                    return UI_ShopIconEnabled && !UI_BlockShopIconTap;
                case GameHUD.IconButtonType.CODIcon:
                    return UI_CODIconEnabled;
                case GameHUD.IconButtonType.MusicPlayer:
                    return true;
                case GameHUD.IconButtonType.MicroGames:
                return MicroGamesAvailable;
                // Answering this query also stocks the tackle box shop, so the first call for a
                // caught basic bait permanently raises TackleBox_Shop_HasBasicBait until a reset.
                case GameHUD.IconButtonType.CaughtBasicBait:
                    TackleBox_Shop_HasBasicBait = true;
                    return true;
                case GameHUD.IconButtonType.CaughtBasicHook:
                    TackleBox_Shop_HasBasicHooks = true;
                    return true;
                case GameHUD.IconButtonType.CaughtExpertBait:
                    return true;
                case GameHUD.IconButtonType.CaughtExpertHook:
                    // Sets the expert hooks stock flag and returns true in one statement.
                    TackleBox_Shop_HasExpertHooks = true; return true;
                case GameHUD.IconButtonType.CustomizeIsland:
                    return CanPlaceIslandCustomization;
                case GameHUD.IconButtonType.Close:
                    return true;
                default:
                return true;
            }
        }

        internal static bool ForceExitShop = false;

        /// <summary>
        /// These are declared after the methods that use them; since they are static fields, their
        /// position does not change how they are read or written.
        /// </summary>
        internal static bool CanBuySell = false;
        internal static bool CanPlaceIslandCustomization = false;
        internal static bool TVForAdsIsEnabled = false;
        internal static bool CanRetryCatch = false;
        internal static  int DefaultBait_FishFlakes = 9;
        internal static int DefaultBait_SashimiMix = 11;
        internal static int DefaultBait_HookIndex = 1;
        internal static bool MicroGamesAvailable = false;
        internal static bool CD_PlayerAvailable = false;
        internal static bool TwoPlayerAreACtive = false;
        /// <summary>
        /// Rebuilds the unlock state for the player being loaded. The perfect hook, trading, CD
        /// player and micro-game flags are set to known values first, then recomputed. Every other
        /// flag is only raised when a tutorial is complete, never lowered, so values from an
        /// earlier player remain unless ResetFlagsForCloudSave ran before this.
        /// </summary>
        internal static void SetFlagsOnLoadingPlayer(Player player)
        {
            // Starts blocked for every load and is cleared only when LevelUp_SetComplete is
            // complete further down.
            BlockPerfectHook = true;

            CanBuySell = false;
            CD_PlayerAvailable = false;
            MicroGamesAvailable = false;
            // Both latch methods skip their checks when the flag is already true, so they must run
            // after the two flags are cleared above.
            CanMicroGamesBeAccesed(player);
            CanCDPlayerBeAccessed(player);
            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtPalmPilot))
            {
                UI_PalmPilotEnabled = true;
                ObjectiveSummaryIsEnabled = true;
            }

            if(player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtFishMap))
            {
                UI_FishMapEnabled = true;
            }

            // Completing either the tackle box catch or the OpenShop tutorial unlocks both trading
            // and the tackle box icon.
            if(player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtTackleBox) || player.stats.HasThisTutorialBeenCompleted(TutorialType.OpenShop))
            {
                CanBuySell = true;
                UI_TackleBoxEnabled = true;
            }

            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.LevelUp_SetComplete))
            {
               BlockPerfectHook = false;
            }

            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.SelvanexRevealed))
            {
                UI_HeroSelectEnabled = true;
            }

            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtJournal))
            {

                UI_JournalEnabled = true;
            }

            if(player.stats.HasThisTutorialBeenCompleted(TutorialType.IslandCustomization))
            {
                CanPlaceIslandCustomization = true ;
            }

            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.TinderCardIntro))
            {
                AlloTinderCards = true;
                CanRetryCatch = true;
            }

            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.RevealeBasicBait))
            {
                UI_BlockDrawOfHookBait = false;
                TackleBox_Shop_HasBasicBait = true;

                TVForAdsIsEnabled = true;
            }


            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasUnlockedExpertBait))
            {
               
                TackleBox_Shop_HasExpertBait = true;
            }

            // SelvanexRevealed is checked a second time here, and this time it also clears the
            // hero tap block.
            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.SelvanexRevealed))
            {
                UI_BlockHeroTap = false;
                UI_HeroSelectEnabled = true;
            }

            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.UnlockHooks))
            {
               
                TackleBox_Shop_HasBasicHooks = true;
                TackleBox_Shop_HasExpertHooks = true;
            }

            if (player.stats.ShouldJunkMailBeUnlocked())
            {
                UI_JunkMailUIBlocked = false;
            }

            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasRevealedAquarium))
            {
                UI_BlockAquariumTap = false;
                UI_AQuariumEnabled = true;
            }

            // The shop icon unlocks through its own tutorial, or, when
            // FlagSettings.ShiftShopToAlwaysOpen is on, as soon as the palm pilot has been caught.
            if(player.stats.HasThisTutorialBeenCompleted(TutorialType.ShopIconTutorial) || (FlagSettings.ShiftShopToAlwaysOpen && player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtPalmPilot)))
            {
                UI_BlockShopIconTap = false;
                UI_ShopIconEnabled = true;
            }

            // Raised last so the HUD picks up every change made above in one recheck.
            ForceRecheckUI = true;
        }

        /// <summary>
        /// Reads Block flags only, except for Shop, which needs both Enabled flags. An icon can
        /// therefore pass this check while CanThisLerpOn keeps it off screen. Unlisted types
        /// default to allowed.
        /// </summary>
        internal static bool AllowTap(GameHUD.IconButtonType iconbttontype)
        {
            switch(iconbttontype)
            {
                case GameHUD.IconButtonType.TackleBox:
                    return !UI_BlockTackleBoxTap;
                case GameHUD.IconButtonType.HeroSelect:
                    return !UI_BlockHeroTap;
                case GameHUD.IconButtonType.FishMap:
                    return !UI_BlockFishMapTap;
                case GameHUD.IconButtonType.Journal:
                    return !UI_BlockJournalTap;
                case GameHUD.IconButtonType.PalmPilot:
                    return !UI_BlockPalmPilotTap;
                case GameHUD.IconButtonType.Shop:
                    return UI_PShopEnabled && UI_PalmPilotEnabled;
                case GameHUD.IconButtonType.ShopIcon:
                    return !UI_BlockShopIconTap;
                case GameHUD.IconButtonType.Aquarium:
                    return !UI_BlockAquariumTap;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Decides visibility from Enabled flags and ignores Block flags. Unlike the tap checks,
        /// the default here is false, so any button type not listed, for example Close or the
        /// Caught* types, never slides on.
        /// </summary>
        internal static bool CanThisLerpOn(GameHUD.IconButtonType iconbttontype)
        {
            switch (iconbttontype)
            {
                case GameHUD.IconButtonType.TackleBox:
                    return  UI_TackleBoxEnabled;
                case GameHUD.IconButtonType.HeroSelect:
                    return UI_HeroSelectEnabled;
                case GameHUD.IconButtonType.FishMap:
                    return UI_FishMapEnabled;
                case GameHUD.IconButtonType.Journal:
                    return UI_JournalEnabled;
                case GameHUD.IconButtonType.PalmPilot:
                    return UI_PalmPilotEnabled;
                case GameHUD.IconButtonType.Shop:
                    return UI_PShopEnabled && UI_PalmPilotEnabled;
                case GameHUD.IconButtonType.ShopIcon:
                    return UI_ShopIconEnabled;
                case GameHUD.IconButtonType.CODIcon:
                    return UI_CODIconEnabled;
                case GameHUD.IconButtonType.Options:
                    return true;
                case GameHUD.IconButtonType.ConnectToFriends:
                    return true;
                case GameHUD.IconButtonType.MicroGames:
                    return true;
                case GameHUD.IconButtonType.MusicPlayer:
                    return true;
                case GameHUD.IconButtonType.Home:
                    return true;
                case GameHUD.IconButtonType.Aquarium:
                return UI_AQuariumEnabled;
                case GameHUD.IconButtonType.UnknownLocked:
                return false;

                case GameHUD.IconButtonType.CustomizeIsland:
                    return CanPlaceIslandCustomization;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Blocks taps on the other shortcuts and opens only the tackle box. It also stops casting
        /// from updating or rendering for the tutorial. The hero select block is set only when that
        /// icon is already enabled, so a locked hero icon keeps whatever block value it had.
        /// </summary>
        internal static void StartTackleBoxRevealTutorial()
        {
            UI_BlockFishMapTap = true;
            UI_BlockJournalTap = true;
            UI_BlockPalmPilotTap = true;
            if(UI_HeroSelectEnabled)
            {
                UI_BlockHeroTap = true;
            }
            UI_BlockTackleBoxTap = false;
            UI_TackleBoxEnabled = true;
            ForceRecheckUI = true;
            BlockCastingFromUpdatingOrRendering = true;
        }

        internal static void TopTackleBoxRevealTutorial()
        {
        }
       
    }
}
