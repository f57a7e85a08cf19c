namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame
{
    /// <summary>
    /// How well the hook tap landed.
    /// </summary>
    public enum HookTapAcuracy
    {
        None,
        Fail,
        OK,
        Perfect
    }
}
