namespace DesertIslandFishing.FishMap.FilterFishMap
{
    /// <summary>
    /// Filter groups of the fish map, in the order of the filter box tabs (chance, modifier,
    /// collection).
    /// </summary>
    public enum FishFilerMultiBoxCategory
    {
        Rarity,
        Modifier,
        Collection
    }
}
