namespace DesertIslandFishing.PlayerDir
{
    /// <summary>
    /// How a trade asks for a catch; saved as an int with the trade.
    /// </summary>
    public enum CatchType
    {
        CanCatch,
        IsThreshholdCatch,
        IsGiantThresholdCatch,
        CustomerNormal
    }
}
