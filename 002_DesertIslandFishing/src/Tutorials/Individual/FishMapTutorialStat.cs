namespace DesertIslandFishing.Tutorials.Individual
{
    /// <summary>
    /// Step of the fish map tutorial.
    /// </summary>
    public enum FishMapTutorialStat
    {
        WaitingForPlayerToOpenMap,
        ShowingMessage1,
        ShowingMessage2_FishFlashing
    }
}
