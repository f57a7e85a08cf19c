namespace Spring.Comms
{
    /// <summary>
    /// The servers a game can connect to; SpringCommManager.GetServerAddress gives each one's
    /// host and port from a setting.
    /// </summary>
    public enum Servers
    {
        LIVE
    }
}
