/*
 * Configures this font set for the Russian character set, covering character indices 128 through
 * 1318.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing
{
    partial class FontSet_RussianWide_Russian : FontBase
    {
        public FontSet_RussianWide_Russian()
            : base()
        {
            this.CharacterSet = CharSet.Russian;
            this.startIndex = 128;
            this.endIndex = 1318;
        }
    }
}
