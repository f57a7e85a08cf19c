namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame
{
    /// <summary>
    /// Hook size (Data.csv HookStats S or B).
    /// </summary>
    public enum HookSize
    {
        Small,
        Big
    }
}
