namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager
{
    /// <summary>
    /// Cast depth a controller cast aims at.
    /// </summary>
    public enum CurentTestType
    {
        Shallow,
        Mid,
        Deep
    }
}
