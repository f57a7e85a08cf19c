/*
 * Turns Android key presses into text events for the shared soft-keyboard callbacks. The view
 * reports itself as a text editor and opens a minimal input connection, swallows key-down, and
 * does all of its work on key-up. There, the Android keycode is looked up in a map to an XNA key
 * and turned into a string for the keystroke callback, while Delete goes to the backspace callback
 * instead. Callers manage each callback through attach (replace), add, remove and clear methods
 * that share the three delegate fields.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;
using Microsoft.Xna.Framework.Input;
using static KeyboardInputBase.SoftKeyboardEvents;
using Object = Java.Lang.Object;
namespace KeyboardAndroid
{
    internal class AndroidSoftKeyboardView : EditText
    {

        /// <summary>
        /// Each field holds a multicast delegate, or null when nothing is attached; OnKeyUp invokes
        /// them with ?. so a null field is skipped.
        /// </summary>
        OnUserKeystroke _onUserKeystrokeCallback;
        OnUserBackspace _onUserBackspaceCallback;
        OnUserEditingComplete _onUserEditingCompleteCalback;

        /// <summary>
        /// Maps Android keycodes to XNA Keys; a mapped key's text comes from KeyText, so Keycode.A
        /// yields "A" and Keycode.Num5 yields "5".
        /// </summary>
        Dictionary<Keycode, Microsoft.Xna.Framework.Input.Keys> _keyMap;

        string _currentString;

        public AndroidSoftKeyboardView(Context context) : base(context)
        {
            _keyMap = new Dictionary<Keycode, Keys>();
            PopulateKeyMap();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once per instance, as
        /// the constructor does.
        /// </summary>
        void PopulateKeyMap()
        {
            _keyMap.Add(Keycode.A, Keys.A);
            _keyMap.Add(Keycode.B, Keys.B);
            _keyMap.Add(Keycode.C, Keys.C);
            _keyMap.Add(Keycode.D, Keys.D);
            _keyMap.Add(Keycode.E, Keys.E);
            _keyMap.Add(Keycode.F, Keys.F);
            _keyMap.Add(Keycode.G, Keys.G);
            _keyMap.Add(Keycode.H, Keys.H);
            _keyMap.Add(Keycode.I, Keys.I);
            _keyMap.Add(Keycode.J, Keys.J);
            _keyMap.Add(Keycode.K, Keys.K);
            _keyMap.Add(Keycode.L, Keys.L);
            _keyMap.Add(Keycode.M, Keys.M);
            _keyMap.Add(Keycode.N, Keys.N);
            _keyMap.Add(Keycode.O, Keys.O);
            _keyMap.Add(Keycode.P, Keys.P);
            _keyMap.Add(Keycode.Q, Keys.Q);
            _keyMap.Add(Keycode.R, Keys.R);
            _keyMap.Add(Keycode.S, Keys.S);
            _keyMap.Add(Keycode.T, Keys.T);
            _keyMap.Add(Keycode.U, Keys.U);
            _keyMap.Add(Keycode.V, Keys.V);
            _keyMap.Add(Keycode.W, Keys.W);
            _keyMap.Add(Keycode.X, Keys.X);
            _keyMap.Add(Keycode.Y, Keys.Y);
            _keyMap.Add(Keycode.Z, Keys.Z);
           
            // Top-row digits map to NumPad keys because KeyText derives digit text only from the
            // NumPad range.
            _keyMap.Add(Keycode.Num0, Keys.NumPad0);
            _keyMap.Add(Keycode.Num1, Keys.NumPad1);
            _keyMap.Add(Keycode.Num2, Keys.NumPad2);
            _keyMap.Add(Keycode.Num3, Keys.NumPad3);
            _keyMap.Add(Keycode.Num4, Keys.NumPad4);
            _keyMap.Add(Keycode.Num5, Keys.NumPad5);
            _keyMap.Add(Keycode.Num6, Keys.NumPad6);
            _keyMap.Add(Keycode.Num7, Keys.NumPad7);
            _keyMap.Add(Keycode.Num8, Keys.NumPad8);
            _keyMap.Add(Keycode.Num9, Keys.NumPad9);

            _keyMap.Add(Keycode.Period, Keys.OemPeriod);

            _keyMap.Add(Keycode.Space, Keys.Space);
            // Delete is mapped, but OnKeyUp handles it before its text is used.
            _keyMap.Add(Keycode.Del, Keys.Back);

            _keyMap.Add(Keycode.Comma, Keys.OemComma);

            // Shift keys map to keys whose text is empty, so pressing Shift still fires the
            // keystroke callback with "".
            _keyMap.Add(Keycode.ShiftLeft, Keys.LeftShift);
            _keyMap.Add(Keycode.ShiftRight, Keys.RightShift);
        }

        private static string KeyText(Keys key)
        {
            // The NumPad keys are contiguous, so the offset gives the digit: NumPad5 - NumPad0 =
            // 5, and '0' + 5 = '5'.
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9) return ((char)('0' + (key - Keys.NumPad0))).ToString();
            if (key == Keys.OemPeriod) return ".";
            if (key == Keys.OemComma) return ",";
            if (key == Keys.LeftShift || key == Keys.RightShift) return string.Empty;
            // Every other key uses its enum name, so letters are always upper case ("A") and
            // Keys.Space would give "Space".
            return key.ToString();
        }

        /// <summary>
        /// Attach replaces any existing chain with the given callback; a null argument leaves the
        /// field unchanged.
        /// </summary>
        public void AttachKeyStrokeEventListener(OnUserKeystroke onUserKeystrokeCallback)
        {
            if (onUserKeystrokeCallback != null)
            {
                _onUserKeystrokeCallback = onUserKeystrokeCallback;
            }
        }

        public void AttachBackspaceEventListener(OnUserBackspace onUserBackspaceCallback)
        {
            if (onUserBackspaceCallback != null)
            {
                _onUserBackspaceCallback = onUserBackspaceCallback;
            }
        }

        public void AttachUserEditingCompleteEventListener(OnUserEditingComplete onUserEditingCompleteCallback)
        {
            if (onUserEditingCompleteCallback != null)
            {
                _onUserEditingCompleteCalback = onUserEditingCompleteCallback;
            }
        }


        /// <summary>
        /// Add appends to the existing chain, so adding the same callback twice makes it run twice
        /// per event.
        /// </summary>
        public void AddKeyStrokeEventListener(OnUserKeystroke onUserKeystrokeCallback)
        {
            if (onUserKeystrokeCallback != null)
            {
                _onUserKeystrokeCallback += onUserKeystrokeCallback;
            }
        }

        public void AddBackspaceEventListener(OnUserBackspace onUserBackspaceCallback)
        {
            if (onUserBackspaceCallback != null)
            {
                _onUserBackspaceCallback += onUserBackspaceCallback;
            }
        }

        public void AddUserEditingCompleteEventListener(OnUserEditingComplete onUserEditingCompleteCallback)
        {
            if (onUserEditingCompleteCallback != null)
            {
                _onUserEditingCompleteCalback += onUserEditingCompleteCallback;
            }
        }

        public void RemoveKeyStrokeEventListener(OnUserKeystroke onUserKeystrokeCallback)
        {
            if (onUserKeystrokeCallback != null)
            {
                var currentOnUserKeystrokeCallback = _onUserKeystrokeCallback;

                if(currentOnUserKeystrokeCallback != null)
                {
                    // Delegate subtraction removes the last matching entry, leaves the chain as it
                    // was if there is no match, and yields null when the chain becomes empty.
                    currentOnUserKeystrokeCallback -= onUserKeystrokeCallback;
                    _onUserKeystrokeCallback = currentOnUserKeystrokeCallback;
                }
            }
        }

        public void RemoveBackspaceEventListener(OnUserBackspace onUserBackspaceCallback)
        {
            if (onUserBackspaceCallback != null)
            {
                var currentOnUserKeystrokeCallback = _onUserBackspaceCallback;

                if (currentOnUserKeystrokeCallback != null)
                {
                    currentOnUserKeystrokeCallback -= onUserBackspaceCallback;
                    _onUserBackspaceCallback = currentOnUserKeystrokeCallback;
                }
            }
        }

        public void RemoveUserEditingCompleteEventListener(OnUserEditingComplete onUserEditingCompleteCallback)
        {
            if (onUserEditingCompleteCallback != null)
            {
                var currentOnUserEditingCompleteCallback = _onUserEditingCompleteCalback;

                if (_onUserEditingCompleteCalback != null)
                {
                    currentOnUserEditingCompleteCallback -= onUserEditingCompleteCallback;
                    _onUserEditingCompleteCalback = currentOnUserEditingCompleteCallback;
                }
            }
        }

        public void ClearKeyStrokeEventListeners()
        {
            _onUserKeystrokeCallback = null;
        }

        public void ClearBackspaceEventListeners()
        {
            _onUserBackspaceCallback = null;
        }

        public void ClearUserEditingCompleteCallbacks()
        {
            _onUserEditingCompleteCalback = null;
        }

        /// <summary>
        /// The returned connection is created with fullEditor false, so it does not act as a full
        /// text editor.
        /// </summary>
        public override IInputConnection OnCreateInputConnection(EditorInfo outAttrs)
        {
            // Zero sets no content type on the IME, and the two flags keep it out of fullscreen
            // and extract-text mode.
            outAttrs.InputType = 0;
            outAttrs.ImeOptions |= ImeFlags.NoFullscreen;
            outAttrs.ImeOptions |= ImeFlags.NoExtractUi;
            return new BaseInputConnection(this, false);
        }

        /// <summary>
        /// Reporting itself as a text editor lets this view take focus as an input target for the
        /// soft keyboard.
        /// </summary>
        public override bool OnCheckIsTextEditor()
        {
            return true;
        }

        public override bool OnKeyPreIme(Keycode keyCode, KeyEvent e)
        {
            return true;
        }

        /// <summary>
        /// Key-down is consumed and ignored so each press is acted on once, at key-up.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            return true;
        }

        public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            // Keys missing from the map keep an empty string, and the keystroke callback still
            // fires with "".
            var toAdd = string.Empty;

            if(_keyMap.ContainsKey(keyCode))
            {
                var key = _keyMap[keyCode];
                toAdd = KeyText(key);
            }

            // Delete is checked first and returns early, so it raises only the backspace callback,
            // never a keystroke.
            if(keyCode == Keycode.Del)
            {
                _onUserBackspaceCallback?.Invoke(string.Empty);
                return true;
            }

            if(keyCode == Keycode.Space)
            {
               // This override is needed because the mapped Space key's enum name would otherwise
               // be sent as "Space".
               toAdd = " ";
            }
            else if(keyCode == Keycode.Enter|| keyCode == Keycode.NumpadEnter)
            {
                // Enter keys are not in the map; without this branch they would send an empty
                // string.
                toAdd = "\n";
            }
            // Send it off
            _onUserKeystrokeCallback?.Invoke(toAdd, string.Empty);

            return true;
        }
    }
}
