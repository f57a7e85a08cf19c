namespace DesertIslandFishing.PlayerDir.SData
{
    /// <summary>
    /// The deals shown as shop icons; Count means no deal.
    /// </summary>
    public enum ThisShopIconType
    {
        SmallPearls,
        MediumPearls,
        BigPearls,
        FirstTimeBuyerMonkeyPack,
        MonkeySalepack,
        FirstTimeBuyerHermitPack,
        HermitSalepack,
        SuperDroidPack,
        ResetAllMultipliers,
        BuySelfHelpBook,
        SwitchPearlsToGold,
        WatchAds,
        Count
    }
}
