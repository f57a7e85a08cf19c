namespace SEngine
{
    /// <summary>
    /// The glyph set a FontBase belongs to.
    /// </summary>
    public enum CharSet
    {
        English,
        Ascii,
        Hiragana,
        GlowingChar,
        Russian,
        RussianRareWF,
        Kanji_CJK,
        Default,
        ZenkakuChar,
        Unicode,
        WideCharacterSet,
        Point,
        kanji_114_2
    }
}
