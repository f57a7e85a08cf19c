using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
#if MONOMAC || WINDOWS || LINUX
using DifficultySelection;
using MidWinter.DiscordRPC;
#else
using SpringAdvert;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
#endif
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.Tutorials.Individual;
using DesertIslandFishing.PalmPilot;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.GeneralUI.CastReminder;

namespace DesertIslandFishing.Tutorials
{
    internal class TutorialManager
    {
        internal static int FishBeforeFishMap    = 4;
        internal static int FishBeforeLevellingUp = 15;
        internal static int FishBeforeShop = 15;
        internal static int FishBeforeTinder = 21;
        internal static int FishBeforeMessageReveal = 7;
        internal static bool TutorialIsActive    = false;
        private static bool StartNextFrame       = false;
        internal static TutorialType activeTutorial = TutorialType.None;
        internal static int TutorialForceTriggerCounter = 0;
#region tutorials
        RadarTutorial radartutorial;
        IslandCustomization customizationtutorial;
        RateOurGame rateourgame;
        CastForTheFirstTime castforfirsttime;
        TapHookAtRightMoment taphook;
        TeachShallowCast teachshallowcast;
        ShowFishMap FishMaptutorial;
        ReelIn_GetLineIntoFishBar reelIn_GetLineIntoFishBar;
        HasShown_Tension tensiontutorial;
        OpenShop Open_Shop;
        LevelUpYourself leveluptutorial;
        RevealCharacterSelect messagestutorial;
        ACtivateTinderCard activateTindeCard;
        CatchingPalmPilot catchingpalm;
        UnlockBasicBait unlocmbasicBait;
        static CastReminderManager castreminder;
        JunkMailTutorial junkmail;
        VideoTutorial videotutorial;
        HookCatalogue hookCatalogue;
        AquariumIntroduction aquariumintro;
        ShopIconTutorial shopicontutorial;
        ExpertBaitTutorial expertbaittutorial;
#endregion
        public TutorialManager()
        {
            castreminder = new CastReminderManager();
        }
        public static void CheckWatchAdvertTutrial(Player player, bool IsMoneyDrop)
        {
            if(!player.stats.HasThisTutorialBeenCompleted(global::DesertIslandFishing.Tutorials.TutorialType.WatchedVideoAdvert))
            {
                if(!IsMoneyDrop)
                {
                    ActivateTutorial(global::DesertIslandFishing.Tutorials.TutorialType.WatchedVideoAdvert);
                }
            }
        }
        internal static string GetTutorialForUnlockHint(global::DesertIslandFishing.Tutorials.TutorialType tutorial)
        {
            string basestring = Localization.GetText(2079);
            switch(tutorial)
            {
                case global::DesertIslandFishing.Tutorials.TutorialType.CatchingPalmPilot:
                    return string.Format(basestring, Localization.GetText(1628));
                case global::DesertIslandFishing.Tutorials.TutorialType.ShowFishMap:
                    return string.Format(basestring, Localization.GetText(26));
                case global::DesertIslandFishing.Tutorials.TutorialType.LevelUp_SetComplete:
                    return string.Format(basestring, Localization.GetText(2080));
            }
            return "NA";
               
            
        }
        internal static void DeactivateTutorial(Player player)
        {
            TutorialForceTriggerCounter = 0;
            player.stats.SetTutorialComplete(activeTutorial);
            bool DeactivateThisFrame = true;
            switch(activeTutorial)
            {
                case global::DesertIslandFishing.Tutorials.TutorialType.CastForTheFirstTime:
                    {
                        DeactivateThisFrame = false;
                        GameFlags.UI_BlockJournalTap = true;

                        ActivateTutorial(global::DesertIslandFishing.Tutorials.TutorialType.TapHookAtRightMoment);
                    }
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.TapHookAtRightMoment:
                    {
                        DeactivateThisFrame = false;
                        GameFlags.UI_JournalEnabled    = true;
                        GameFlags.ForceUpdateFishObject = false;
                        GameFlags.ForceRecheckUI        = true;
                        player.stats.SetTutorialComplete(global::DesertIslandFishing.Tutorials.TutorialType.HasCaughtJournal);    
                        ActivateTutorial(global::DesertIslandFishing.Tutorials.TutorialType.CatchingPalmPilot);                    
                    }
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.CatchingPalmPilot:
                    {
                        GameFlags.ForceUpdateFishObject    = false;
                        GameFlags.UI_PalmPilotEnabled      = true;
                        GameFlags.ObjectiveSummaryIsEnabled = true;
                        GameFlags.ForceCatchAndCoinUpdate   = false;
                        CatchingPalmPilot.IsCatchingPalm = false;
                        ActivateTutorial(global::DesertIslandFishing.Tutorials.TutorialType.ReelIn_GetLineIntoFishBar);
                        DeactivateThisFrame = false;
                    }
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.ShowFishMap:
                    {                        
                        ActivateTutorial(global::DesertIslandFishing.Tutorials.TutorialType.TeachShallowCast);
                        DeactivateThisFrame = false;
                        
                    }
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.TeachShallowCast:
                    {
                        GameFlags.UseRefDeltaTimeForHero = false;
                        GameFlags.HackBlockCastDraw  = false;
                        GameFlags.BlockResults = false;
                        GameFlags.UI_JournalEnabled = true;
                        GameFlags.UI_BlockJournalTap = false;
                    }
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.ReelIn_GetLineIntoFishBar:
                    {
                        player.stats.SetTutorialComplete(DesertIslandFishing.Tutorials.TutorialType.ForceFirstFish);
                    }
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.OpenShop:
                         GameFlags.UI_BlockPalmPilotTap = false;                                                                                                                           
                              
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.PixonaRevealed:
                        GameFlags.UI_BlockPalmPilotTap = false;  
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.TinderCardIntro:
                        GameFlags.UI_BlockPalmPilotTap = false; 
                    break;                
                case global::DesertIslandFishing.Tutorials.TutorialType.HasCaughtJournal:
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.HasCaughtPalmPilot:
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.TriedToCatchAnchovy:
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.LevelUp_SetComplete:
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.HasCaughtTackleBox:
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.RevealeBasicBait:
                    break;
                case global::DesertIslandFishing.Tutorials.TutorialType.HasCaughtRadar:
                    break;
            }

            if(DeactivateThisFrame)
            {
                player.SaveThisPlayer(false, false, false);
                TutorialIsActive = false;
                activeTutorial   = global::DesertIslandFishing.Tutorials.TutorialType.None;
            }
        }
        internal static void CheckShopAndHeroSelect(Player player)
        {           
            if(!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.AllTutorialsComplete))
            {
                if(!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.ShowFishMap))
                {
                    if(ShowFishMap.CatchingFishMap == true)
                    {
                        ActivateTutorial(DesertIslandFishing.Tutorials.TutorialType.ShowFishMap);
                    }
                }
                else if(!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.LevelUp_SetComplete))
                {
                    if(player.collection.IsHoldingAllFishFromThisSet(FishSetCategory.AngelFish, player))
                    {
                        ActivateTutorial(DesertIslandFishing.Tutorials.TutorialType.LevelUp_SetComplete);                        
                    }
                }                
                else if(!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.OpenShop))
                {
                    if(player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.ShowFishMap) 
                        && player.stats.GetFishCaught() >= FishBeforeShop)
                    {
                        ActivateTutorial(DesertIslandFishing.Tutorials.TutorialType.OpenShop);
                    }
                }
                else if(!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.TinderCardIntro))
                {
                    if(player.herocontainer.IsThisHeroUnlocked(Hero_Or_FriendName.CoralPerson, player))
                    {
                        ActivateTutorial(DesertIslandFishing.Tutorials.TutorialType.TinderCardIntro);
                    }
                }

                if(player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.OpenShop))
                {
                    if(!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.RevealeBasicBait))
                    {
                        if(player.collection.HasBeenCaughtAtLeastOnce(GameFlags.BaitCataloguIndex))
                        {
                            ActivateTutorial(DesertIslandFishing.Tutorials.TutorialType.RevealeBasicBait);
                        }
                    }

                    if(!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.UnlockHooks))
                    {
                        if(player.collection.ShouldShowSpecialCaughtButNotHeld(GameFlags.HookCatalogueIndex))
                        {
                            ActivateTutorial(DesertIslandFishing.Tutorials.TutorialType.UnlockHooks);
                        }
                    }
                    if(!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.HasUnlockedExpertBait))
                    {
                        if(player.collection.ShouldShowSpecialCaughtButNotHeld(GameFlags.ExpertBaitCatalogue))
                        {
                            ActivateTutorial(DesertIslandFishing.Tutorials.TutorialType.HasUnlockedExpertBait);
                        }
                    }
                }
            }     
        }
        internal static void CheckLevelUpTutorial(Player player)
        {
            if(!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.LevelUp_SetComplete))
            {
                player.collection.IsHoldingAllFishFromThisSet(FishSetCategory.AngelFish, player);
            }
        }
        internal static void ActivateTutorial(TutorialType newtutorialtype)
        {
            activeTutorial = newtutorialtype;
            TutorialIsActive = true;            
            StartNextFrame = true;
        }

        public void UpdateTutorialManager(ref float DeltaTime, Player player)
        {
            GameFlags.ReferencedDeltaTime = DeltaTime;
            if(StartNextFrame)
            {
                StartNextFrame = false;
                switch(activeTutorial)
                {
                    case global::DesertIslandFishing.Tutorials.TutorialType.CastForTheFirstTime:
                        {
                            castforfirsttime = new CastForTheFirstTime(player);
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.TapHookAtRightMoment:
                        {
                            taphook = new TapHookAtRightMoment();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.CatchingPalmPilot:
                        {
                            castreminder.Activate(player);
                            catchingpalm = new CatchingPalmPilot();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.TeachShallowCast:
                        {
                            teachshallowcast = new TeachShallowCast();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.ShowFishMap:
                        {
                            castreminder.DeActivate();
                            FishMaptutorial = new ShowFishMap(player);
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.HasCaughtRadar:
                        {
                            radartutorial = new RadarTutorial();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.IslandCustomization:
                        {
                            customizationtutorial = new IslandCustomization();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.HasRatedGame:
                        {
                            rateourgame = new RateOurGame();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.ReelIn_GetLineIntoFishBar:
                        {
                            reelIn_GetLineIntoFishBar = new ReelIn_GetLineIntoFishBar();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.HasShown_TensionTutorial:
                        {
                            tensiontutorial = new HasShown_Tension();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.OpenShop:
                        {
                            Open_Shop = new OpenShop();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.PixonaRevealed:
                        {
                            messagestutorial = new RevealCharacterSelect();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.LevelUp_SetComplete:
                        {
                            leveluptutorial = new LevelUpYourself();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.RevealeBasicBait:
                        {
                            unlocmbasicBait = new UnlockBasicBait();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.HasUnlockedExpertBait:
                    {
                        expertbaittutorial =  new ExpertBaitTutorial(player);
                    }
                    break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.TinderCardIntro:
                        {
                            activateTindeCard = new ACtivateTinderCard();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.GotFirstJunkMail:
                        {
                            junkmail = new JunkMailTutorial();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.WatchedVideoAdvert:
                        {
                            videotutorial = new VideoTutorial();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.UnlockHooks:
                        {
                            hookCatalogue = new HookCatalogue();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.HasRevealedAquarium:
                        {
                            aquariumintro = new AquariumIntroduction();
                        }
                        break;
                    case global::DesertIslandFishing.Tutorials.TutorialType.ShopIconTutorial:
                        {
                            shopicontutorial = new ShopIconTutorial();
                        }
                        break;
                }
            }
            castreminder.UpdateCastReminderManager(DeltaTime, player);
            if(TutorialIsActive == true)
            {
                switch (activeTutorial)
                {
                    case TutorialType.HasCaughtJournal:
                        break;
                    case TutorialType.HasCaughtPalmPilot:
                        break;
                    case TutorialType.ForceFirstFish:
                        break;
                    case TutorialType.HasBeenGivenHardFishToCathc:
                        break;
                    case TutorialType.HasCaughtFishMap:
                        break;
                    case TutorialType.TriedToCatchAnchovy:
                        break;
                    case TutorialType.HasCaughtTackleBox:
                        break;
                    case TutorialType.HasCaughtFirstPearl:
                        break;
                    case TutorialType.AllTutorialsComplete:
                        break;
                    case TutorialType.CastForTheFirstTime:
                        castforfirsttime.UpdateCastForTheFirstTime(DeltaTime, player);
                        break;
                    case TutorialType.TapHookAtRightMoment:
                        taphook.UpdateTapHookAtRightMoment(ref DeltaTime, player);
                        break;
                    case TutorialType.HasCaughtRadar:
                        radartutorial.UpdatRadarTutorial(DeltaTime, player);
                        break;
                    case TutorialType.IslandCustomization:
                        customizationtutorial.UpdatIslandCustomization(DeltaTime, player);
                        break;
                    case TutorialType.HasRatedGame:
                        rateourgame.UpdatRateOurGame(DeltaTime, player);
                        break;
                    case TutorialType.CatchingPalmPilot:
                        catchingpalm.UpdateCatchingPalmPilot(player, DeltaTime);
                        break;
                    case TutorialType.TeachShallowCast:
                        teachshallowcast.UpdateTeachShallowCast(ref DeltaTime, player);
                        break;
                    case TutorialType.ShowFishMap:
                        FishMaptutorial.UpdateShowFishMap(DeltaTime, player);
                        break;
                    case TutorialType.ReelIn_GetLineIntoFishBar:
                        reelIn_GetLineIntoFishBar.UpdateReelIn_GetLineIntoFishBar(ref DeltaTime, player);
                        break;
                    case TutorialType.HasShown_TensionTutorial:
                        tensiontutorial.UpdateHasShown_Tension(ref DeltaTime, player);
                        break;
                    case TutorialType.OpenShop:
                        Open_Shop.UpdateOpenShop(ref DeltaTime, player);
                        break;
                    case TutorialType.PixonaRevealed:
                        messagestutorial.UpdateRevealCharacterSelect(DeltaTime, player);
                        break;
                    case TutorialType.LevelUp_SetComplete:
                        leveluptutorial.UpdateLevelUpYourself(ref DeltaTime, player);
                        break;
                    case TutorialType.RevealeBasicBait:
                        unlocmbasicBait.UpdateUnlockBasicBait(DeltaTime, player);
                        break;
                    case TutorialType.HasUnlockedExpertBait:
                        expertbaittutorial.UpdateExpertBaitTutorial(DeltaTime, player);
                        break;
                    case TutorialType.TinderCardIntro:
                        activateTindeCard.UpdateACtivateTinderCard(ref DeltaTime, player);
                        break;
                    case TutorialType.GotFirstJunkMail:
                        junkmail.UpdateJunkMailTutorial(DeltaTime, player);
                        break;
                    case TutorialType.WatchedVideoAdvert:
                        videotutorial.UpdateVideoTutorial(player, DeltaTime);
                        break;
                    case TutorialType.UnlockHooks:
                        hookCatalogue.UpdateUnlockBasicHook(DeltaTime, player);
                        break;
                    case TutorialType.HasRevealedAquarium:
                        aquariumintro.UpdateAquariumIntroduction(DeltaTime, player);
                        break;
                    case TutorialType.ShopIconTutorial:
                        shopicontutorial.UpdateShopIconTutorial(DeltaTime, player);
                        break;
                }
            }
        }

        public void DrawTutorialManager()
        {
            castreminder.DrawCastReminderManager();
            if(TutorialIsActive == true && StartNextFrame == false)
            {
                switch (activeTutorial)
                {
                    case TutorialType.HasCaughtJournal:
                            break;
                        case TutorialType.HasCaughtPalmPilot:
                            break;
                        case TutorialType.ForceFirstFish:
                            break;
                        case TutorialType.HasBeenGivenHardFishToCathc:
                            break;
                        case TutorialType.HasCaughtFishMap:
                            break;
                        case TutorialType.TriedToCatchAnchovy:
                            break;
                        case TutorialType.HasCaughtTackleBox:
                            break;
                        case TutorialType.HasCaughtFirstPearl:
                            break;
                        case TutorialType.AllTutorialsComplete:
                            break;
                        case TutorialType.CastForTheFirstTime:
                            castforfirsttime.DrawCastForTheFirstTime();
                            break;
                        case TutorialType.TapHookAtRightMoment:
                            taphook.DrawTapHookAtRightMoment();
                            break;
                        case TutorialType.IslandCustomization:
                            customizationtutorial.DrawIslandCustomization();
                            break;
                        case TutorialType.HasRatedGame:
                            rateourgame.DrawRateOurGame();
                            break;
                        case TutorialType.HasCaughtRadar:
                            radartutorial.DrawRadarTutorial();
                            break;
                        case TutorialType.CatchingPalmPilot:
                            catchingpalm.DrawCatchingPalmPilot();
                            break;
                        case TutorialType.TeachShallowCast:
                            teachshallowcast.DrawTeachShallowCast();
                            break;
                        case TutorialType.ShowFishMap:
                            FishMaptutorial.DrawShowFishMap();
                            break;
                        case TutorialType.ReelIn_GetLineIntoFishBar:
                            reelIn_GetLineIntoFishBar.DrawReelIn_GetLineIntoFishBar();
                            break;
                        case TutorialType.HasShown_TensionTutorial:
                            tensiontutorial.DrawHasShown_Tension();
                            break;
                        case TutorialType.OpenShop:
                            Open_Shop.DrawOpenShop();
                            break;
                        case TutorialType.PixonaRevealed:
                            messagestutorial.DrawRevealCharacterSelect();
                            break;
                        case TutorialType.LevelUp_SetComplete:
                            leveluptutorial.DrawLevelUpYourself();
                            break;
                        case TutorialType.HasUnlockedExpertBait:
                            expertbaittutorial.DrawExpertBaitTutorial();
                            break;
                        case TutorialType.RevealeBasicBait:
                            unlocmbasicBait.DrawUnlockBasicBait();
                            break;
                        case TutorialType.TinderCardIntro:
                            activateTindeCard.DrawRevealACtivateTinderCard();
                            break;
                        case TutorialType.GotFirstJunkMail:
                            junkmail.DrawJunkMailTutorial();
                            break;
                        case TutorialType.WatchedVideoAdvert:
                            videotutorial.DrawJunkMailTutorial();
                            break;
                        case TutorialType.UnlockHooks:
                            hookCatalogue.DrawUnlockHooks();
                            break;
                        case TutorialType.HasRevealedAquarium:
                            aquariumintro.DrawAquariumIntroduction();
                            break;
                        case TutorialType.ShopIconTutorial:
                            shopicontutorial.DrawShopIconTutorial();
                            break;
                }
            }
        }
        
    }
}
