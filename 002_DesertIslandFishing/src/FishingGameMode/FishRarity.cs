namespace DesertIslandFishing.FishingGameMode
{
    /// <summary>
    /// Rarity band of a fish; the default value Common means not rare.
    /// </summary>
    public enum FishRarity
    {
        Common,
        Rare,
        veryRare,
        UltraRare
    }
}
