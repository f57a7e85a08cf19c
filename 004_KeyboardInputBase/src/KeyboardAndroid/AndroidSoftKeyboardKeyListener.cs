using System;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Text.RegularExpressions;

namespace KeyboardAndroid
{
    /// <summary> Class to listen to user text delete and press send events. </summary>
    public class AndroidSoftKeyboardKeyListener : Java.Lang.Object, View.IOnKeyListener
    {
		/// <summary>
		/// Matches any single printable ASCII character, from space (0x20) to tilde (0x7E).
		/// </summary>
		private Regex regex;
        /// <summary>
        /// This starts as null. The first += turns it into the appended text, because concatenating
        /// with null gives just the other string.
        /// </summary>
        private string currentString;

		public AndroidSoftKeyboardKeyListener() {
			regex = new Regex(@"[ -~]");
		}

		/// <summary> Delegate handler for when the user presses the Send button </summary>
        public delegate void OnPressedSend(string committedString);

        private OnPressedSend _onPressedSend;

        public void AttachCallback(OnPressedSend pressedSendCallback)
        {
            _onPressedSend = pressedSendCallback;
        }

		///  <summary>	/// Inherited from IOnKeyListener interface
		/// 
		/// Checks the key that has been pressed on key down, and appends its typed character to the current
		/// string when it matches a printable ASCII character.
		/// </summary>
        public bool OnKey(View view, Keycode keyCode, KeyEvent keyEvent)
        { 
            // Only key-down events are handled. Returning false for key-up lets the view process
            // those itself, so each key is counted once.
            if (keyEvent.Action != KeyEventActions.Down)
                return false;

            // This is the typed character, taking meta state such as shift into account. Keys that
            // produce no character, such as shift itself, give an empty string.
            string keyCodeString = keyEvent.UnicodeChar != 0 ? ((char)keyEvent.UnicodeChar).ToString() : string.Empty;

			// IsMatch succeeds if the typed character is in range, and then that character is
			// appended.
			if (regex.IsMatch(keyCodeString)) {
              
                currentString += keyCodeString;
                return true;
            }



            // Returning false lets the view carry on with its default handling of the key.
            return false;
        }

		/// <summary> Returns the current string in the text box</summary>
		public string GetCurrentString() {
			// Returns null if no key has matched yet.
			return currentString;
		}

    }
}
