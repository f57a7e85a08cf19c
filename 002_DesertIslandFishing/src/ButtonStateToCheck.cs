namespace DesertIslandFishing
{
    /// <summary>
    /// Which button state an input check reads.
    /// </summary>
    public enum ButtonStateToCheck
    {
        ButtonPressedThisFrame,
        Held
    }
}
