namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Body areas offered by the root piece panel.
    /// </summary>
    public enum RootPieceType
    {
        HEAD,
        BODY,
        FEET,
        NONE
    }
}
