namespace DesertIslandFishing
{
    /// <summary>
    /// When a catch bar fish wobbles.
    /// </summary>
    public enum WobbleType
    {
        None,
        Always,
        WhenStopped,
        Never
    }
}
