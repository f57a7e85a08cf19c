namespace DesertIslandFishing.MiniGame_AquaWorld.Platforms
{
    /// <summary>
    /// State of the aqua world pilot.
    /// </summary>
    public enum PilotState
    {
        Waiting,
        Spawning,
        Playing
    }
}
