/*
 * Declares the delegate for soft keyboard shown and hidden notifications.
 */
namespace KeyboardInputBase
{
    public static class SoftKeyboardDelegates
    {
        public delegate void OnSoftKeyboardVisibilityChanged(SoftKeyboardVisibilityType softKeyboardVisibilityStatus);
    }
}
