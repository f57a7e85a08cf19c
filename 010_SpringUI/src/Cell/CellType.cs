using System;

namespace Spring.UI.Cell
{
    /// <summary>
    /// Type of content held by a table cell
    /// </summary>
    public enum CellType
    {
        /// <summary>
        /// Tells a table cell how to render and respond to touch.
        /// </summary>
        Text,
        CheckBox,
        Image,
        ToggleStateImage
    }
}
