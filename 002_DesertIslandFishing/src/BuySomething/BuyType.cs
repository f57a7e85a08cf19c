namespace DesertIslandFishing.BuySomething
{
    /// <summary>
    /// What the buy-something screen sells.
    /// </summary>
    public enum BuyType
    {
        InventorySlot,
        ReCast
    }
}
