namespace SEngine.Input
{
    /// <summary>
    /// The phone's own buttons. MonoGame reports the Android back button as the first pad's Back
    /// button.
    /// </summary>
    public class MobileButtonState
    {
        public bool MobileBackButtonIsTapped;
    }
}
