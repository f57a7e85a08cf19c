namespace SEngine.Buttons
{
    /// <summary>
    /// None is the default. Top and Bottom name sides (e.g. of an object) rather than a
    /// direction pressed.
    /// </summary>
    public enum DirectionPressed
    {
        None,
        Left,
        Right,
        Up,
        Down,
        Top,
        Bottom
    }
}
