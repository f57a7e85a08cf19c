using System;

namespace Spring.UI.Cell
{
    /// <summary>
    /// Type of justification for text
    /// </summary>
    public enum TextJustification
    {
        /// <summary>
        /// Centre is 0 and therefore the default.
        /// </summary>
        Centre,
        Left,
        Right
    }
}
