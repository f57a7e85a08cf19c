/*
 * Holds program-wide switches and tuning numbers as static fields, so any code in the assembly can
 * read or change them without an instance; the values written here are only the starting state.
 * Game1.DrawSplitScreen reads PlatformIsDualScreen to pick a screen resolution for each viewport,
 * and Trades.ScrubTrades reads UsingController to choose between its two trade caps.
 */
using System;

namespace DesertIslandFishing
{
    class FlagSettings
    {
        /// <summary>
        /// Every member is static, so this constructor sets nothing and an instance carries no
        /// state of its own.
        /// </summary>
        public FlagSettings()
        {

        }

        #region Platform Specific Flags

        /// <summary>
        /// Each flag in this region is a mutable static, so a change made at run time is seen by
        /// every later reader in the process, not just by objects created afterwards.
        /// </summary>
        static internal bool DisableRader = false;

        static internal bool IsBigPictureMode = false;

        static internal bool IsSteamVersion = false;

        static internal bool HasIAP = true;

        static internal bool ShiftShopToAlwaysOpen = true;

        static internal bool DisableCampaignClickerLink = true;

        public static bool RemoveAllClanStuff = true;

        static internal bool UseAlsaraBalancing = true;

        static internal bool BlockSpringCloudSave = false;

        static internal bool UseOneBaitOnly = true;

        static internal bool PlatformIsDualScreen = false;

        static internal bool EnableCatchOfDay = false;

        static internal bool IsCasualMode = false;

        static internal bool SaveIsEncrypted = true;

        static internal bool DisableFishMapFilter = true;

        static internal bool ForceInterstitials = false;

        static internal bool BlockFishListOnBait = true;

        static internal bool ForceWatchAdvert = false;
#endregion



        static internal bool BlockIsland3AndMore = false;

        static internal bool UsingController = false;

        static internal bool UseNewCast = true;

        static internal bool NewCastTimeBased = true;

        static internal bool UseNewHookGame = true;

        static internal bool UseDragOffsetOnCast = true;

        static internal bool AllowSnapFromNormalBarPlay = false;

        static internal bool UseNewMouseOverFunction = true;

    static internal bool UnlockAllMiniGames = false;

        static internal bool AllowFriendsList = false;

        static internal bool AllowObjectPlacement = true;

        static internal bool MusicDisabled = false;

        static internal bool SFXDisabled = false;

        static internal bool SkipIntro = false;

        static internal bool SkipAllTutorials = false;

        static internal bool UnlockAllSongs = false;

        static internal bool AllowUnlockEricIsland = true;

        static internal bool UseTindrag = true;
        /// <summary>
        /// These five are float values rather than on/off switches, and like the flags they can be
        /// reassigned while the game runs.
        /// </summary>
        static internal float ScaleFactorForSteam = 0.5f;
        static internal float extraScaleForTindCard = 1.2f;
        static internal float extraScaleForUseButtons = 1.2f;
        static internal float ExtraScaleForFishingHookGame = 1.2f;
        static internal float extraScaleForProductPage = 1.5f;

    }
}
