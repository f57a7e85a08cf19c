namespace SEngine.Localization
{
    /// <summary>
    /// Text ids looked up by name in the localisation table's id column.
    /// </summary>
    public enum ID
    {
        SetEntry_Unknown,
        SetEntry_Held,
        SetEntry_Seen,
        SetEntry_Unseen,
        Shop_BuyNowButon,
        InventoryStock_Empy
    }
}
