namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookBalancer
{
    /// <summary>
    /// Extra difficulty of the hook mini game.
    /// </summary>
    public enum BaseHookDifficulty
    {
        NoChange,
        PlusZero,
        PlusOne,
        PlusTwo,
        PlusThree,
        PlusFour
    }
}
