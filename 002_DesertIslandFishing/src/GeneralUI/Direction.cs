namespace DesertIslandFishing.GeneralUI
{
    /// <summary>
    /// A direction.
    /// </summary>
    public enum Direction
    {
        Up,
        Down,
        Left,
        Right
    }
}
