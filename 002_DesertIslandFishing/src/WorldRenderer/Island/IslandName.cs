namespace DesertIslandFishing.WorldRenderer.Island
{
    /// <summary>
    /// The nine islands (0 to 8; Data.csv Location holds these ints), then Count, which also serves as
    /// "no island".
    /// </summary>
    public enum IslandName
    {
        BasicStartingIsland,
        CoralIsland,
        AntarticaIsland,
        KiribatiIsland,
        SwampIsland,
        VikingIsland,
        TreasureIsland,
        EricsIsland,
        WinnersIsland,
        Count,
        PirateStarter,
        Isla,
        JurassangIsland
    }
}
