namespace SEngine.Input
{
    /// <summary>
    /// Slots of a game's per-button input arrays, sized by Total. Each Xbox_Any* slot sits four
    /// after its D-pad slot and holds the direction from any source (pad, keys or stick). The
    /// order matches the game's own per-role slot enums, which index the same arrays.
    /// </summary>
    public enum XboxButtonIndices
    {
        Xbox_A,
        Xbox_B,
        Xbox_DPad_LEFT,
        Xbox_DPad_RIGHT,
        Xbox_DPad_UP,
        Xbox_DPad_DOWN,
        Xbox_AnyLEFT,
        Xbox_AnyRIGHT,
        Xbox_AnyUP,
        Xbox_AnyDOWN,
        GameplayStart,
        GameplayA,
        GameplayX,
        GameplayB,
        GameplayY,
        Xbox_RB,
        AnyButton,
        Xbox_Lstick,
        Xbox_Y,
        Xbox_LB,
        Xbox_A_Held,
        Total
    }
}
