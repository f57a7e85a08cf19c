namespace DesertIslandFishing.GeneralUI.CastReminder
{
    /// <summary>
    /// Step of the cast reminder animation.
    /// </summary>
    public enum SequencePos
    {
        Inactive,
        WaitingToStart,
        Dragging,
        CastMessage
    }
}
