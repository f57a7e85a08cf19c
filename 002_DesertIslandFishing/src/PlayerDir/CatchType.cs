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
        /// <summary>The radar's name for a catchable trade: the same value as CanCatch.</summary>
        CustomerNormal = CanCatch
    }
}
