namespace DesertIslandFishing.TackleBox.ProductPage
{
    /// <summary>
    /// Tackle box page.
    /// </summary>
    public enum TackleBoxState
    {
        Store,
        ProductPage,
        FIshInfoPage
    }
}
