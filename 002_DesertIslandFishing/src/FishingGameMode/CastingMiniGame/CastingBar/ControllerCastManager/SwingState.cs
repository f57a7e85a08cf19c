namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager
{
    /// <summary>
    /// Phase of a controller cast swing.
    /// </summary>
    public enum SwingState
    {
        Idle,
        BackSwing,
        Throw,
        CastResult
    }
}
