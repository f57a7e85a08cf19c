namespace Spring.UI
{
    /// <summary>
    /// Sides on which padding can be applied
    /// </summary>
    public enum Padding
    {
        /// <summary>
        /// A side of a box.
        /// </summary>
        TOP,
        BOTTOM,
        LEFT,
        RIGHT
    }
}
