namespace DesertIslandFishing
{
    /// <summary>
    /// Top-level groups of the fish set categories; the journal shows one shortcut button per unlocked
    /// value, in this order. The value also indexes CatchMod.BaseAdd.
    /// </summary>
    public enum masterFishCategory
    {
        Fish,
        Products,
        Travel,
        Attire,
        Nature,
        Science,
        Entertainment,
        Artifacts,
        Food,
        None
    }
}
