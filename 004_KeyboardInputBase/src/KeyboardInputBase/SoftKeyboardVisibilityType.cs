/*
 * Names the two visibility states a soft keyboard can report.
 */
namespace KeyboardInputBase
{
    public enum SoftKeyboardVisibilityType
    {
        SHOWN,
        HIDDEN
    }
}
