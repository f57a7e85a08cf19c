namespace SEngine
{
    /// <summary>
    /// Buttons by position, named after the PlayStation face buttons; each controller type
    /// labels them its own way.
    /// </summary>
    public enum ControllerButton
    {
        Cross,
        Circle,
        Square,
        Triangle,
        Start,
        Start_Left,
        Start_Right,
        Back_Left,
        Back_Right,
        Trigger_Left,
        Trigger_Right,
        A_All
    }
}
