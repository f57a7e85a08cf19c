namespace Spring.UI.Generic
{
    /// <summary>
    /// Used for colours of frames
    /// </summary>
    internal enum FrameColour
    {
        /// <summary>
        /// Predefined frame tints.
        /// </summary>
        RED,
        GREEN,
        BLUE,
        BROWN
    }
}
