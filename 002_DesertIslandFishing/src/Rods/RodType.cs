namespace DesertIslandFishing.Rods
{
    /// <summary>
    /// Rods, in Rods.csv row order (RodData.LoadRod).
    /// </summary>
    public enum RodType
    {
        StartingRod,
        WoodenRod,
        BambooRod,
        ChestnutRod,
        GolfClubRod,
        AntlerRod,
        GoodRod,
        SuperRod
    }
}
