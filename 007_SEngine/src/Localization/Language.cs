namespace SEngine.Localization
{
    /// <summary>
    /// Languages in the order of the localisation table's columns. Saved as an int, so the order
    /// is fixed.
    /// </summary>
    public enum Language
    {
        English,
        Japanese,
        French,
        Russian,
        German,
        Italian,
        Spanish,
        Chinese_Traditional,
        Chinese_Simplified,
        Swedish
    }
}
