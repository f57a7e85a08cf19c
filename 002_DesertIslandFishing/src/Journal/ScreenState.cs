namespace DesertIslandFishing.Journal
{
    /// <summary>
    /// What the journal shows.
    /// </summary>
    public enum ScreenState
    {
        ShowingCollection,
        EntryList,
        ShowingDetailView,
        ShowingPremiumSpendPopUp
    }
}
