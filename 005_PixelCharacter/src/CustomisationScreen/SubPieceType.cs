namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Costume piece groups of a body area. Each names the costume piece type written in lower
    /// case ("hat", "hair" ...).
    /// </summary>
    public enum SubPieceType
    {
        FULL,
        HAIR,
        HAT,
        PANTS,
        SHIRT,
        SKIRT
    }
}
