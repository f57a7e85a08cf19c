/*
 * Delegates for keystroke, backspace and editing-complete events, each carrying the active string.
 */
namespace KeyboardInputBase
{
    public static class SoftKeyboardEvents
    {
        public delegate void OnUserKeystroke(string _strokeStr, string _activeString);

        public delegate void OnUserBackspace(string _activeString);

        public delegate void OnUserEditingComplete(string _activeString);
    }
}
