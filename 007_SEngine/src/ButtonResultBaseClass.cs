namespace SEngine
{
    /// <summary>
    /// Base of the results a button hands back when it is pressed.
    /// </summary>
    public class ButtonResultBaseClass
    {
    }
}
