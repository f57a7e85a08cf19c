namespace SEngine.Input.Switch
{
    /// <summary>
    /// How a Switch player holds the Joy-Con: a pair, or one turned sideways.
    /// </summary>
    public enum SwitchConfig
    {
        DualJoyCon_Left,
        SingleJoyCon_Left
    }
}
