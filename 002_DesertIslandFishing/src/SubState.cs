namespace DesertIslandFishing
{
    /// <summary>
    /// Palm pilot app to open directly.
    /// </summary>
    public enum SubState
    {
        None,
        Shop,
        Friends
    }
}
