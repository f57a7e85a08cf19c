namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.Message
{
    /// <summary>
    /// Casting bar verdict.
    /// </summary>
    public enum BarState
    {
        Great,
        TooHigh,
        TooLow,
        TooHard
    }
}
