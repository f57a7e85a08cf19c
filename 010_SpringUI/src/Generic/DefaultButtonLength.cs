namespace Spring.UI.Generic
{
    /// <summary>
    /// Generic length we use for our buttons
    /// </summary>
    internal enum DefaultButtonLength
    {
        /// <summary>
        /// Ordered from shortest to longest.
        /// </summary>
        PLUS_BUTTON,
        SMALL,
        MEDIUM,
        LONG,
        VERY_LONG,

        /// <summary>
        /// Number of lengths, usable for array sizing.
        /// </summary>
        COUNT
    }
}
