/*
 * Names what a HUD or device icon opens or shows, numbered implicitly from None at zero, which is
 * also the value of an unset field.
 */
namespace DesertIslandFishing.GeneralUI.GameHUD
{
    /// <summary>
    /// What a HUD or device icon opens or shows.
    /// </summary>
    public enum IconButtonType
    {
        None,
        Journal,
        TackleBox,
        HeroSelect,
        FishMap,
        PalmPilot,
        CODIcon,
        ShopIcon,
        UnknownLocked,
        Aquarium,
        MusicPlayer,
        CustomizeIsland,
        Shop,
        Close,
        Options,
        ConnectToFriends,
        MicroGames,
        IslandTicket,
        JunkMail,
        Home,
        ReserveReel,
        CaughtBasicBait,
        CaughtBasicHook,
        CaughtExpertBait,
        CaughtExpertHook,
        EnvelopeMailMessage,
        /// <summary>
        /// Gem and Gold are the last two values, twenty-six and twenty-seven.
        /// </summary>
        Gem,
        Gold
    }
}
