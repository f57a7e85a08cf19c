/*
 * Holds the player's live in-game state: casting and tension flags, mini-game scores, the current
 * fishing sub-state, per-island statuses and fishable zones, and pending reward details. Most
 * members are public fields that other systems set and read. The methods mostly reset, derive or
 * check values: pearl prices, a one-shot recast request, catch eligibility for exclusive hooks and
 * baits, and secret-fish detection. The constructor builds nine-entry island arrays indexed by
 * IslandName, so any island value cast to int must fall between 0 and 8.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using TaldeVan;

using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.HookBait;
using DesertIslandFishing.FishingGameMode.GameController.CastingMechanic;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.Journal;
using DesertIslandFishing.PlayerDir.HeroData;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.Tutorials;
using PlayerBehaviourTracker = DesertIslandFishing.Tutorials.PlayerBehaviourTracker;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;


namespace DesertIslandFishing.PlayerDir
{
    class LiveStats
    {

        public LiveStats(TaldeVanManager taldevanmanager)
        {
            playerbehaviorchecker = new PlayerBehaviourTracker.PlayerBehaviourCheck();
            animationsynch = new HeroAnimationSynch();

            heroesjustlevelledup = new List<Hero_Or_FriendName>();

            // Nine zone sets, one for each IslandName value from 0 to 8, each built for its own
            // island.
            fishablezonesbyIsland = new FishableZones[9];

            for (int i = 0; i < fishablezonesbyIsland.Length; i++)
            {
                fishablezonesbyIsland[i] = new FishableZones((WorldRenderer.Island.IslandName)i);
            }

            sda = new SData.SDta(taldevanmanager);
            hookbaitdata = new HookBaitData();
            // Hook and bait data load right away, because GetPCostForFishReveal passes
            // hookbaitdata to its rarity lookup.
            hookbaitdata.LoadHookBaitData();
            IslandStatuses = new IslandStatus_L[9];
            for (int i = 0; i < IslandStatuses.Length; i++)
            {
                IslandStatuses[i] = new IslandStatus_L();
            }
        }

        /// <summary>
        /// Charges the shop item's pearl cost and then applies the item by shop icon type. Nothing
        /// is bought unless the cost is positive and TryToPl returns true.
        /// </summary>
        public bool UsePV(Player player, SData.SDtaEn SData)
        {
            bool BoughtSomething = false;

            int PearlCost = SData.GetPV();

            if (PearlCost > 0 && player.inventory.TryToPl(PearlCost, player.stats.analyticsProgress))
            {
                if (SData.thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.BuySelfHelpBook)
                {
                    Utils.Analytics_Folder.UsePearlAnalytics.AnalyticsPurchaseType = Utils.Analytics_Folder.UsePearlAnalytics.PurchaseType.BuySelfHelp;

                    // Queues the give-item game state, stores a book Gft and starts a screen fade,
                    // so the award follows on the next state.
                    Game1.SetNextGameState(GAMESTATE.GiveItemSetUp);
                    player.stats.SetGft(new Gft(Journal.SelfHelpBookEarned.ObjectType_Reveal.Book, 0, 0,false));

                    Game1.screenfade.BeginFade(true);

                    BoughtSomething = true;
                    
                }
                else if (SData.thisShopIconType == DesertIslandFishing.PlayerDir.SData.ThisShopIconType.SwitchPearlsToGold)
                {
                    Utils.Analytics_Folder.UsePearlAnalytics.AnalyticsPurchaseType = Utils.Analytics_Folder.UsePearlAnalytics.PurchaseType.BuyGoldWithPearls;

                    BoughtSomething = true;

                    // Coins are given and the player is saved only when the count is exactly
                    // 10000, yet this type is reported as a purchase either way.
                    if (SData.GetCnt() == 10000)
                    {
                        player.inventory.GiveCoins(SData.GetCnt());

                        player.SaveThisPlayer(false, false, false);
                    }

                }
            }

            // True only for the two shop types handled above.
            return BoughtSomething;
        }

        /// <summary>
        /// Starts a run with multiplier 1 and a score of zero; the player argument is not read.
        /// </summary>
        public void ResetAquaGame(Player player)
        {
            AquaMult = 1;
            AquaScore = 0;
        }

        public void AddAquaScore(float DistanceMoved)
        {
            // Distance is scaled by the current multiplier: moving 12.5 at multiplier 2 adds 25.
            AquaScore += (DistanceMoved * AquaMult);
        }



        /// <summary>
        /// Passes the run score to stats for the high-score check, then zeroes the score. AquaMult
        /// is left as it is until ResetAquaGame.
        /// </summary>
        public bool FinishAquaGame(Player player)
        {
            bool WasHighscore;

            WasHighscore = player.stats.TrySetAquaScore(AquaScore);

            AquaScore = 0;

            return WasHighscore;
        }
        
        public bool MoneyAdvert;
        public float Perc;
        public bool PlayerTappedDuringPreCast;
        public int CurrentDepth = 0;
        public bool GoodBite = false;
        public int NumberOfLineBreaksOrFishEscapesThisSession = 0;
        public int UniqueFishCaughtThisSession = 0;
        public SData.SDta sda;
        public HookBait.HookBaitData hookbaitdata;
        public Events.CurrentEvent currentEvent_ConstructedFromSocialManager;
        public Events.CurrentEvent YesterdaysEvent_ConstructedFromSocialManager;
        /// <summary>
        /// The player's row in yesterday's event leaderboard, once the server has sent it.
        /// </summary>
        public BrasaVel.ServerQuery.Events.ScoreEntry yesterdaysentry;
        public float ScrET;
        public FishableZones[] fishablezonesbyIsland;

        public int FIshindexCaught;
        public int ClickMouseyCurrentScoreGameScorYeah;
       public bool IsControllerCasting;
       public bool DidCastWithController;

        public bool JustUsedTicketResetUI;
        public FishingGameMode.GameController.CatchingMechanic.CatchCalculator.FishDrop  FishDropFroLastCast;
        /// <summary>
        /// Set by SetWillRecast and consumed by GetWillRecast.
        /// </summary>
        private bool RecastNow;
        public Journal.SelfHelpBookEarned.ObjectType_Reveal NextItemRevealType;
        public List<Hero_Or_FriendName> heroesjustlevelledup;
        public bool JustSwitchedRod;

        public int ProductArrayIndexToPlace;

        public bool FishGotAwayOnHookGame;
        public bool HadTheCorrectHookForFish;

        public Fish FishJustCaughtButBlockedDueToFullInventory;

        public Hero_Or_FriendName CharacterBEforeTreasuer;

        public bool TIc;

        //tack data
        public TackleBox.RowContainer.ProductType TI_ptype;
        /// <summary>
        /// Zeroed by COnsumeTI.
        /// </summary>
        public int TI_Cnt;
        /// <summary>
        /// COnsumeTI sets this to -1, meaning no index is selected.
        /// </summary>
        public int TI_Index;

        public bool IsRetrying;

        public bool IsOnGreen;
        public bool TensionIsACtive;
        public bool LineSnapped;
        public float PercentToTensionSnap;
        public HeroAnimationSynch animationsynch;

        public bool TouchedAnIcon;

        public float AquaFuel;
        /// <summary>
        /// Scales each distance passed to AddAquaScore; ResetAquaGame sets it back to 1.
        /// </summary>
        public int AquaMult;
        public float AquaScore;

        public Hero_Or_FriendName hr;
        public Hero_Or_FriendName heroeForShowingMessages;

        /// <summary>
        /// One status per island, written by Collection.SetCurrentPercentage.
        /// </summary>
        public IslandStatus_L[] IslandStatuses;
        public bool SwitchedBaitInStore;
        public bool RecheckInventorySLotsOnResultsSCreen;

        /// <summary>
        /// Read through getfishinggamestate and changed only through SetFishingGamestate, which
        /// keeps the results banner flag in step.
        /// </summary>
        private FishingGameMode.GameController.FishGameState fishinggamestate
            ;

        public PlayerBehaviourTracker.PlayerBehaviourCheck playerbehaviorchecker;

        public FishingGameMode.GameController.FishGameState getfishinggamestate()
        {
            return fishinggamestate;
        }
        /// <summary>
        /// Entering CatchResult raises ResultsBannerIsOnScreen; no state change in this class
        /// lowers it.
        /// </summary>
        public void SetFishingGamestate(FishGameState newstate)
        {
            if(newstate == FishGameState.CatchResult)
            {
                ResultsBannerIsOnScreen = true;
            }
            fishinggamestate = newstate;
        }

        public bool HasUsedTheController;

        /// <summary>
        /// Copies the per-frame tension readings so other systems can read them from this object.
        /// </summary>
        public void SetDureingFishingGame( bool _IsOnGreen, bool _TensionIsACtive, 
            float _PercentToTensionSnap)
        {
            IsOnGreen = _IsOnGreen;
            TensionIsACtive = _TensionIsACtive;
            PercentToTensionSnap = _PercentToTensionSnap;
        }

        /// <summary>
        /// Returns Diff times -2, which is 100, for any non-null player.
        /// </summary>
        public int GetPCForInventorySlot(Player player)
        {
            int Diff = -50;
            int InvIndex = player.collection.GetTotalNumberOfPremiumInventorySlotsPurchased(true);

            if (player != null)
            {
                return Diff * -2;
            }

            return 1000;
        }

        /// <summary>
        /// Clears the pending item count and index and tells stats to take it.
        /// </summary>
        public void COnsumeTI(Player player)
        {
            TI_Cnt = 0;
            player.stats.TakeTID();
            TI_Index = -1;
        }

        public void SetWillRecast()
        {
            RecastNow = true;
        }

        public bool ResultsBannerIsOnScreen;

        /// <summary>
        /// A one-shot read. After SetWillRecast it returns true once, clears the request and sets
        /// IsRetrying, which this class never clears.
        /// </summary>
        public bool GetWillRecast()
        {
            if (RecastNow == true)
            {
                IsRetrying = true;
                RecastNow = false;
                return true;
            }
            return false;
        }

        public void HeroJustLevelledUp(Hero_Or_FriendName hero)
        {
            heroesjustlevelledup.Add(hero);
        }

        public void SetFishableZones(Player player)
        {
        }

        /// <summary>
        /// Passes the current click-game score to stats, which returns the best score and whether
        /// this run set it.
        /// </summary>
        public int ClickGameOver(Player player, out bool WasNewbest)
        {
            return player.stats.GetBestClickyScore(ClickMouseyCurrentScoreGameScorYeah, out WasNewbest);
        }

        /// <summary>
        /// The price starts at 5 pearls, adds 5 per exclusive, 5 more when rarity is below 50 and
        /// another 5 below 20. For example, 2 exclusives at rarity 15 cost 5 + 10 + 5 + 5 = 25.
        /// </summary>
        public int GetPCostForFishReveal(Player player, int FishIndex)
        {
            int Pearls = 5;

            Pearls += player.fishdata.fish[FishIndex].getNumberOfExclusives() * 5;

            int RarityForPearlReveal = player.fishdata.fish[FishIndex].GetRarity(null, player.livestats.hookbaitdata);

            if (RarityForPearlReveal < 50)
                Pearls += 5;

            if (RarityForPearlReveal < 20)
                Pearls += 5;

            return Pearls;
        }

        /// <summary>
        /// Only fish can be locked, and a fish is locked until it has been caught once; every other
        /// product type returns false.
        /// </summary>
        public bool IsThisLocked(TackleBox.RowContainer.ProductType producttype, Player player, int Index)
        {
            if (producttype == TackleBox.RowContainer.ProductType.Fish)
            {
                if (player.collection.collectionentries[Index].HasBeenCaughtAtLeastOnce() == false)
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Only fish are checked; every other product type reports no secrets.
        /// </summary>
        public bool ThisFishStillHasSecrets(TackleBox.RowContainer.ProductType producttype, Player player, int Index)
        {

            if (producttype == TackleBox.RowContainer.ProductType.Fish)
            {
                if (player.collection.collectionentries[Index].StillHasSecrets() == true)
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Returns half of Amount: 5 normally, and 10 only when the current year is below 100.
        /// </summary>
        public int GetRC()
        {
            int Amount = 10;
            if (DateTime.Now.Year < 100)
            {
                Amount = 20;
            }

            return Amount / 2;

        }

        /// <summary>
        /// Checks run in order, so a later match would override an earlier one. Any other fish
        /// returns Nothing.
        /// </summary>
        public Secrets.SecretType  WasThisAsecretExtraBonusFish(CatchCalculator.FishDrop fish, Player player)
        {
            Secrets.SecretType CaughtSecretFish = Secrets.SecretType.Nothing;

            if (fish.fish.THisFishIndex == GameFlags.BlueScreenIndex)
            {
                CaughtSecretFish = Secrets.SecretType.BlueSCreenOfDooooom;

                //WAS SECRET FISH
            }

            if (fish.fish.THisFishIndex == GameFlags.XmasPic)
            {
                CaughtSecretFish = Secrets.SecretType.PictureOfAldeZo;

                //WAS SECRET FISH
            }

            if (fish.fish.THisFishIndex == GameFlags.RateOurGame_CustomerSurveyIndex)
            {
                CaughtSecretFish = Secrets.SecretType.RateOurGameSurvey;

                //WAS SECRET FISH
            }



            return CaughtSecretFish;
            
        }

        /// <summary>
        /// Resets the per-cast values before a new cast: Perc goes back to 1, and the tap and
        /// good-bite flags are cleared.
        /// </summary>
        public void CastRod()
        {
            
            Perc = 1.0F;
            PlayerTappedDuringPreCast = false;
            GoodBite = false;
        }

        /// <summary>
        /// Despite its name, ExclusionsFail ends true when the fish can be caught. Each exclusive
        /// requirement that is set and not met turns it false.
        /// </summary>
        public bool CanCatchThis(int FishIndex, Player player)
        {
            bool ExclusionsFail = true;

            // A value of -1 means there is no exclusive hook; otherwise the selected hook must
            // match it.
            if (player.fishdata.fish[FishIndex].ExclusiveHook != -1)
            {
                if (player.inventory.hookinventory.SelectedHook != player.fishdata.fish[FishIndex].ExclusiveHook)
                {
                    ExclusionsFail = false;
                }
            }

            // Each exclusive bait counts as met when it is either the primary or the secondary
            // selected bait. With exclusives 3 and 7, selecting 3 and 7 passes, while selecting 3
            // and 3 fails on the second exclusive.
            if (player.fishdata.fish[FishIndex].ExclusiveBait  != -1)
            {
                if (player.inventory.hookinventory.SelectedBait != player.fishdata.fish[FishIndex].ExclusiveBait
                    && player.inventory.hookinventory.SelectedSecondaryBait != player.fishdata.fish[FishIndex].ExclusiveBait)
                {
                    ExclusionsFail = false;
                }
            }


            if (player.fishdata.fish[FishIndex].SecondExclusiveBait != -1)
            {
                if (player.inventory.hookinventory.SelectedBait != player.fishdata.fish[FishIndex].SecondExclusiveBait
                    && player.inventory.hookinventory.SelectedSecondaryBait != player.fishdata.fish[FishIndex].SecondExclusiveBait)
                {
                    ExclusionsFail = false;
                }
            }





            return ExclusionsFail;
        }





    }


}
