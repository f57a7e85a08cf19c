using System.Collections.Generic;
using SEngine.Localization;

namespace SEngine
{
    /// <summary>
    /// A block of glyphs (startIndex..endIndex) that a subclass adds to a SpringFont's dictionary.
    /// A set with no glyph table adds nothing.
    /// </summary>
    public abstract class FontBase
    {
        public CharSet CharacterSet;
        public Language languageType;
        public int startIndex;
        public int endIndex;

        public virtual void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
        }
    }
}
