namespace DesertIslandFishing.Journal.HeldItems.FilterButton
{
    /// <summary>
    /// Journal held-items filter.
    /// </summary>
    public enum FilterViewType
    {
        All,
        All_Collection,
        Held,
        SellYouStuff,
        TradeYourStuff
    }
}
