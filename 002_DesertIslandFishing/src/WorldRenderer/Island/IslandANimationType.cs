namespace DesertIslandFishing.WorldRenderer.Island
{
    /// <summary>
    /// Island animation.
    /// </summary>
    public enum IslandANimationType
    {
        Idle,
        IslandWave,
        BigWave
    }
}
