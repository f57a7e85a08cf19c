namespace DesertIslandFishing.TackleBox.ProductPage
{
    /// <summary>
    /// Where a tackle box text sits.
    /// </summary>
    public enum TPosition
    {
        NormalLeft,
        Above
    }
}
