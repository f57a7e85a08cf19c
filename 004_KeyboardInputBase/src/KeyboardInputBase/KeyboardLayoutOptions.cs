/*
 * Names the keyboard layouts a caller can choose, including none.
 */
namespace KeyboardInputBase
{
    public enum KeyboardLayoutOptions
    {
        QWERTY,
        DIAL_A_NUMBER,
        NONE
    }
}
