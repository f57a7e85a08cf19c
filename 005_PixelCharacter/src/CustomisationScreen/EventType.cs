namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Events of the customisation screen, fired through CustomisationScreenMasterManager's event
    /// manager. The data sent with ROOT_PIECE_TAPPED is a RootPieceType, with SUB_PIECE_TAPPED a
    /// SubPieceType, with OUTFIT_CHANGED the SelectablePiece, with EDITING_COMPLETE the profile.
    /// </summary>
    public enum EventType
    {
        ROOT_PIECE_TAPPED,
        SUB_PIECE_TAPPED,
        OUTFIT_CHANGED,
        RESTORE_OUTFIT_TAPPED,
        CONFIRM_OUTFIT_TAPPED,
        BACK_TAPPED,
        EDITING_COMPLETE
    }
}
