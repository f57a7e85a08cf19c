namespace DesertIslandFishing.Tutorials
{
    /// <summary>
    /// Tutorial steps; the value indexes Stats.TutorialsShownArray and the analytics event list
    /// (TutorialAppAnalytics), so the order is fixed. SelvanexRevealed is the later name of
    /// PixonaRevealed.
    /// </summary>
    public enum TutorialType
    {
        CastForTheFirstTime,
        TapHookAtRightMoment,
        HasCaughtJournal,
        CatchingPalmPilot,
        HasCaughtPalmPilot,
        ReelIn_GetLineIntoFishBar,
        ForceFirstFish,
        HasBeenGivenHardFishToCathc,
        HasShown_TensionTutorial,
        HasCaughtFishMap,
        ShowFishMap,
        TeachShallowCast,
        TriedToCatchAnchovy,
        LevelUp_SetComplete,
        PixonaRevealed,
        HasCaughtTackleBox,
        OpenShop,
        RevealeBasicBait,
        TinderCardIntro,
        GotFirstJunkMail,
        WatchedVideoAdvert,
        HasCaughtFirstPearl,
        UnlockHooks,
        AllTutorialsComplete,
        HasUnlockedExpertBait,
        HasRevealedAquarium,
        ShopIconTutorial,
        TextMessageTutorialStart,
        PinkHeartGoldFixRecord,
        HasCaughtRadar,
        IslandCustomization,
        HasRatedGame,
        None,
        SelvanexRevealed = PixonaRevealed
    }
}
