namespace DesertIslandFishing.PlayerDir
{
    /// <summary>
    /// Mini games; the value indexes Stats.MiniGamesStarted.
    /// </summary>
    public enum MiniGameNames
    {
        OceanWater,
        ET,
        ClickFish,
        MatchStick,
        ZZZClick,
        Dungeon,
        LastVikings
    }
}
