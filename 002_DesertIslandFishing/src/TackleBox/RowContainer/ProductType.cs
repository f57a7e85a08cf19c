namespace DesertIslandFishing.TackleBox.RowContainer
{
    /// <summary>
    /// What a tackle-box row or a reward holds.
    /// </summary>
    public enum ProductType
    {
        None,
        Bait,
        Hook,
        Rods,
        Fish,
        Pearls,
        Gold
    }
}
