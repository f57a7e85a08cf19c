/*
 * Carries the base difficulty from HookData.GetBaseDifficulty, which HooksManager checks for
 * PlusFour to decide on an auto-catch.
 */
namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookBalancer
{
    class HookModInfo
    {
        public BaseHookDifficulty basemodifier;
    }
}
