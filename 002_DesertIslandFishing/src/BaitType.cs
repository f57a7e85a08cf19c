namespace DesertIslandFishing
{
    /// <summary>
    /// Baits named by the tackle box rarity display; the value is the index in HookBaitData.Baits.
    /// </summary>
    public enum BaitType
    {
        Lure = 20,
        Leech = 23
    }
}
