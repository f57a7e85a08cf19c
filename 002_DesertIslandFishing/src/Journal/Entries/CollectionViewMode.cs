namespace DesertIslandFishing.Journal.Entries
{
    /// <summary>
    /// Journal collection mode.
    /// </summary>
    public enum CollectionViewMode
    {
        CollectionView,
        SellYourStuff,
        Trades
    }
}
