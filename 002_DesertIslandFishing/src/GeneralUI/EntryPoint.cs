namespace DesertIslandFishing.GeneralUI
{
    /// <summary>
    /// Where the controller enters a button grid.
    /// </summary>
    public enum EntryPoint
    {
        Top
    }
}
