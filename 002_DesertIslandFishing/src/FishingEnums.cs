/*
 * Declares the shared enumerations: item set categories mixed with tutorial prompts, screen
 * states, gamepad button roles, font kinds, hook game types and scaling modes. Every member takes
 * an implicit value counted from zero in declaration order. Inserting or moving a member therefore
 * shifts every later value, including the Count and FONTTYPE_MAX markers whose values come from
 * their position.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing
{
    /// <summary>
    /// Values run in three blocks: Amphibians 0 to Worms 84, then Crabs 85 to WinnerItems 98, then
    /// Tutorial_HoldScreen 99 to Tutorial_CastToDepthSummary 113, which puts Count at 114. An
    /// unassigned FishSetCategory holds 0, which is Amphibians, not None (118).
    /// </summary>
    enum FishSetCategory
    {
        Amphibians,
        AncientCivilizations,
        AncientFish,
        AngelFish,
        AquaticPlants,
        AudioRecordings,
        Automotive,
        BathToys,
        BeachToys,
        FastFood,
        BoxFish,
        Brackish,
        ByCatch,
        cephalopods,
        Clothing,
        Coins,
        Computers,
        Condiments,
        Coral,
        Crafts,
        DeepWater,
        DigitalWorlds,
        Diving,
        Driftwood,
        Drinks,
        Electronics,
        ExtraTerrestrial,
        Fossils,
        Footwear,
        FreshWaterFish,
        Fruit,
        Furniture,
        GameHardware,
        Hats,
        IndustrialWaste,
        IslandDebris,
        JellyFish,
        Jewelry,
        LandAnimals,
        Literature,
        MicroscopicLife,
        Mola,
        Monsters,
        MusicalInstruments,
        NewSpecies,
        OceanFish,
        OceanStructures,
        Oddfish,
        Paintings,
        Pirates,
        Power,
        Rays,
        RealisticPlushes,
        ReformedFish,
        Robotics,
        RPG,
        Sailing,
        Science,
        SeaCucumbers,
        SeaFood,
        Sharks,
        Signage,
        SmallFish,
        Snacks,
        SpaceFlight,
        Sponges,
        Sports,
        Starfish,
        Stationery,
        Statues,
        Stones,
        Submersibles,
        SupriseCatch,
        Survival,
        SyntheticFood,
        Toys,
        Triggerfish,
        Turtles,
        UsefulContainers,
        UselessJunk,
        Videogames,
        War,
        Weapons,
        WhiteCoral,
        Worms,

        Crabs,
        Cafes,
        SweetSnacks,
        TinnedFood,
        Confectionary,
        FossilizedEgg,
        Boots,
        JunkMail,
        SpecialDrop,
        NordicArtillery,
        VikingWeapons,
        VikingBoats,
        UltraHyperBall,
        WinnerItems,

        /// <summary>
        /// The tutorial prompts and the JournalDiscovered and FishChartDisovered entries share this
        /// enum with the real sets and sit below Count, so they are part of its 114.
        /// </summary>
        Tutorial_HoldScreen,
        Tutorial_LStickDown,
        Tutorial_SwipeUp,
        Tutorial_PushStickUp,
        Tutorial_StartCatch_Mobile,
        Tutorial_StartCatch_Controller,
        Tutorial_HookInfo,
        JournalDiscovered,
        Tutorial_CastToDepth,
        Tutorial_CastToDepth2,
        Tutorial_CastToDepth2Fail,
        Tutorial_CastToDepth2_Controller,
        Tutorial_CastToDepth2_Controllerfail,
        FishChartDisovered,
        Tutorial_CastToDepthSummary,
        /// <summary>
        /// Count sits after the real set categories and tutorial prompts, so its integer value
        /// equals the number of members before it. The inventory entries, CatchOfTheDay (the daily
        /// event's set, which no Data.csv row uses) and None follow it and are not included in that count.
        /// </summary>
        Count,
        Inventory_EmptySlot,
        Inventory_BuyNewSlot,
        CatchOfTheDay,
        None
    }

    /// <summary>
    /// States mostly come in pairs, with a SetUp value directly followed by its running state;
    /// CharacterSwap has no SetUp partner. The default value 0 is SplashScreenSetUp, not None.
    /// </summary>
    enum GAMESTATE
    {
        SplashScreenSetUp,
        SplashScreen,
        MenuSetUp,
        Menu,
        LogoScreenSetUp,
        LogoScreen,
        FishingGameSetUp,
        FishingGame,
        JournalSetUp,
        Journal,
        HeroSelectionSetUp,
        HeroSelection,
        TackleViewSetUp,
        TackleView,
        FishMapSetUp,
        FishMap,
        CharacterSwap,
        PalmPilotSetUp,
        PalmPilot,
        GiveItemSetUp,
        GiveItem,
        LevelUpSetUp,
        Levelup,
        SecretSetUp,
        Secret,
        PlacementCustomizationSetUp,
        PlacementCustomization,
        AquariaumSetUp,
        Aquarium,
        InterstitialSetUp,
        Interstitial,
        BuySomethingSetUp,
        BuySomething,
        MultiplierViewSetUp,
        MultiplierVideo,
        ShowJunkMailInfoSetUp,
        ShowJunkMailInfoSet,
        ShowCODInfoSetUp,
        ShowCODInfo,
        RadarVidewSetUp,
        RadarView,
        None
    }

    public enum GamePadButtonType
    {
        Confirm,
        Back,
        DPadLeft,
        DPadRight,
        DPadUp,
        DPadDown,
        AnyLeft,
        AnyRight,
        AnyUp,
        AnyDown,
        Start_Pause,
        FireStandardWeapon,
        FireStandardLeftShot,
        FireRightShot,
        ShieldAbsorbActive,
        Spawn,
        AnyButton,
        L3_ZoomFishMap,
        VisitIslandFromMap,
        GoToMessages,
        Customize,

        /// <summary>
        /// Count is 21, the number of button roles declared before it; a role added after Count
        /// would fall outside that total.
        /// </summary>
        Count
    }


    public enum FontType
    {
        PixelFont,
        ArcadeFont,
        OutlineFont,
        /// <summary>
        /// FONTTYPE_MAX is 3, one past OutlineFont, so it equals the number of fonts above it and
        /// names none of them.
        /// </summary>
        FONTTYPE_MAX
    }


    /// <summary>
    /// Values run from Linear at 0 to Boomerang at 6 in declaration order.
    /// </summary>
    enum HookGameType
    {
        Linear,
        Instant,
        Hop,
        SinWave,
        SawTooth,
        CircleRepeating,
        Boomerang
    }


    enum ScalingType
    {
        /// <summary>
        /// None is 0, so a ScalingType field left unset holds None.
        /// </summary>
        None,
        InstantScaling,
        PercentDown,
        PercentUp

    }
}
