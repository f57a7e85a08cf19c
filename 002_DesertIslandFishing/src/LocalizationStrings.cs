namespace DesertIslandFishing
{
    /// <summary>
    /// Text ids of the blue-screen secret; each is the StringID row of the same name.
    /// </summary>
    public enum LocalizationStrings
    {
        BSCreenL1 = StringID.BSCreenL1,
        BSCreenL2 = StringID.BSCreenL2,
        BSCreenL3 = StringID.BSCreenL3,
        BSCreenL4 = StringID.BSCreenL4,
        DontSubmitButton = StringID.DontSubmitButton
    }
}
