namespace DesertIslandFishing.FishingGameMode.PreResults
{
    /// <summary>
    /// Message shown before the catch results, in showing order.
    /// </summary>
    public enum PreResultsState
    {
        Rarity,
        Rank,
        SetCOmplete
    }
}
