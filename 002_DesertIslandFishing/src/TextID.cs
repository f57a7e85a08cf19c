/*
 * Gives the tackle box, hero selection and tutorial code a smaller set of text ids. Each member's
 * value is taken from the StringID row of the same name, so the same number reaches the localized
 * text lookup whichever enum is cast.
 */
namespace DesertIslandFishing
{
    /// <summary>
    /// Text ids used by the tackle box, hero selection and tutorials; each is the StringID row of the
    /// same name.
    /// </summary>
    public enum TextID
    {
        /// <summary>
        /// The values come from StringID and not from position. Reordering these members changes
        /// nothing, but renumbering StringID moves them too.
        /// </summary>
        TackleBoxSell = StringID.TackleBoxSell,
        ShowText = StringID.ShowText,
        Tutorial_Text_SC = StringID.Tutorial_Text_SC,
        SevenDayMerchOrRandom = StringID.SevenDayMerchOrRandom,
        UnlockRandom = StringID.UnlockRandom,
        NeedsFishToAccess = StringID.NeedsFishToAccess,
        Nullytext = StringID.Nullytext,
        FishTankTextNullyCommentary = StringID.FishTankTextNullyCommentary,
        QuicCatch133Desc = StringID.QuicCatch133Desc,
        ToHeroLevelReached = StringID.ToHeroLevelReached,
        NotEnoughPearlsToBuyRod = StringID.NotEnoughPearlsToBuyRod,
        ReturnToFishingToEarn = StringID.ReturnToFishingToEarn,
        ToEarnMorePearlsProgress = StringID.ToEarnMorePearlsProgress,
        MaxBaitLevelReached = StringID.MaxBaitLevelReached,
        /// <summary>
        /// TACKLEBOX67, TACKLEBOX91 and TACKLEBOX94 are used by name as they stand. Their values
        /// come from StringID like all the others.
        /// </summary>
        TACKLEBOX67 = StringID.TACKLEBOX67,
        TACKLEBOX91 = StringID.TACKLEBOX91,
        TACKLEBOX94 = StringID.TACKLEBOX94,
        TACKLEBOX_BAIT_TAG = StringID.TACKLEBOX_BAIT_TAG,
        TACKLEBOX_BAIT_DESC = StringID.TACKLEBOX_BAIT_DESC,
        TACKLEBOX_HOOK_TAG = StringID.TACKLEBOX_HOOK_TAG,
        TACKLEBOX_HOOK_DESC = StringID.TACKLEBOX_HOOK_DESC,
        TACKLEBOX_ROD_TAG = StringID.TACKLEBOX_ROD_TAG,
        TACKLEBOX_ROD_DESC = StringID.TACKLEBOX_ROD_DESC,
        /// <summary>
        /// Of the tutorial action rows, only Move and Reset have a _Controller counterpart here.
        /// </summary>
        TutorialActions_CastInstruction = StringID.TutorialActions_CastInstruction,
        TutorialActions_Move = StringID.TutorialActions_Move,
        TutorialActions_Move_Controller = StringID.TutorialActions_Move_Controller,
        TutorialActions_Reset = StringID.TutorialActions_Reset,
        TutorialActions_Reset_Controller = StringID.TutorialActions_Reset_Controller,
        TutorialActions_Fish = StringID.TutorialActions_Fish
    }
}
