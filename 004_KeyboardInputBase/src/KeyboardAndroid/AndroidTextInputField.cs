using System;
using Android.App;
using Android.Views;
using Android.Util;
using Android.Widget;
using Android.Content;
using Android.Views.InputMethods;
using Android.Graphics;
using Microsoft.Xna.Framework;

using KeyboardInputBase;

namespace KeyboardAndroid {
	/// <summary> Sets up the native text field implementation for Android 
	/// </summary>
	public class AndroidTextInputField : KeyboardInputBase.ITextInputField {
		/// <summary>
		/// Required. The constructor throws when it is null, so later members do not re-check it.
		/// </summary>
		private Activity _mainActivity;
		private View _gameView;
		private KeyboardInputBase.KeyboardLayoutOptions _layoutOptions;

		// Android native implementations
		private InputMethodManager _kbInput;
		private EditText _editText;
		private FrameLayout _frameLayout;

		// this represent the follow through for the text box event handlers
		private string _lastTextEntered;
		/// <summary>
		/// These params are reused by every attach. SetWidthAndHeightInPixels replaces them, so a
		/// later attach uses the new size.
		/// </summary>
		private ViewGroup.LayoutParams _layoutParams;
		/// <summary>
		/// A single delegate. Attach overwrites it. Add and Remove are not overridden and stay
		/// no-ops here.
		/// </summary>
		private KeyboardInputBase.SoftKeyboardEvents.OnUserEditingComplete _onUserEditCompleteCallback;

		/// <summary>
		/// The activity must not be null. The other arguments are stored without checks.
		/// </summary>
		public AndroidTextInputField(Activity mainActivity, FrameLayout frameLayout, View gameView, KeyboardInputBase.KeyboardLayoutOptions layoutOptions) {
			if (mainActivity != null) {
				this._mainActivity = mainActivity;
				this._gameView = gameView;
				this._layoutOptions = layoutOptions;
				this._frameLayout = frameLayout;
				this._layoutParams = new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
				GetKeyboardService ();
				// CreateTextField switches on _layoutOptions, so the field must be assigned before
				// this call.
				CreateTextField (this._layoutOptions);
			} else {
				throw new Exception ("Android activity is null!!!!! How can this be??");
			}
		}

		/// <summary> Attaches this text input field to the specified screen view, frame layout etc. </summary>
		public override void AttachTextInputFieldToScreen() {
			// The Parent check stops the view from being added twice. A second add would throw
			// because the view would already have a parent.
			if (_editText != null && _editText.Parent == null) {
				_mainActivity.AddContentView (_editText, _layoutParams);
			}
		}

		/// <summary> Removes the EditText UILabel from its parent view </summary>
		public override void RemoveTextInputFieldFromScreen() {
			// The remove step is safe to repeat. With no parent, nothing happens.
			if (_editText != null) {
				ViewGroup viewGroup = (ViewGroup) _editText.Parent;
				if (viewGroup != null) {
					viewGroup.RemoveView (_editText);
				}
			}
		}

		public override void ShowTextField() {
			if (_editText != null) {
				_editText.Visibility = ViewStates.Visible;
			}
		}

		public override void HideTextField() {
			if (_editText != null) {
				_editText.Visibility = ViewStates.Gone;
			}
		}

		public override void ToggleTextFieldVisibility() {
			if (_editText != null) {
				if (_editText.Visibility == ViewStates.Visible) {
					_editText.Visibility = ViewStates.Gone;
				} else if (_editText.Visibility == ViewStates.Invisible || _editText.Visibility == ViewStates.Gone) {
					_editText.Visibility = ViewStates.Visible;
				}
			}
		}

		/// <summary> Returns the current text string in the user text field </summary>
		public override string GetCurrentStringInTextField() {
			// Unlike the setters, this has no null check on _editText. It relies on the
			// constructor having created it.
			return _editText.Text;
		}

		/// <summary> Returns the last string committed by the user </summary>
		public override string GetLastCommittedString() {
			// This is null until the first Send commit.
			return _lastTextEntered;
		}

		public override void SetBackgroundColour(Microsoft.Xna.Framework.Color clr) {
			if (_editText != null) {
				// The XNA colour's 0–255 channels map one to one, alpha included.
				_editText.SetBackgroundColor (new Android.Graphics.Color (clr.R, clr.G, clr.B, clr.A));
			}
		}

		public override void SetTextColour(Microsoft.Xna.Framework.Color clr) {
			if (_editText != null) {
				// Alpha is not passed, so the text is drawn fully opaque whatever clr.A holds.
				_editText.SetTextColor (new Android.Graphics.Color (clr.R, clr.G, clr.B));
			}
		}

		public override void SetTextHint(string hint) {
			if (_editText != null) {
				_editText.Hint = hint; 
			}
		}

		public override void ClearTextField() {
			if (_editText != null) {
				_editText.Text = "";
			}
		}

		public override void SetPosition(float X, float Y) {
			if (_editText != null) {
				_editText.SetX (X);
				_editText.SetY (Y);
			}
		}

		public override void SetTextScale(float scale) {
			if (_editText != null) {
				// The value is used directly as the text size in scaled pixels, not as a
				// multiplier.
				_editText.TextSize = scale;
			}
		}

		public override void SetWidthAndHeightInPixels (int width, int height) {
			// The params are stored even when there is no view yet, so the size takes effect on
			// the next attach.
			this._layoutParams = new ViewGroup.LayoutParams (width, height);
			if (_editText != null) {
				_editText.LayoutParameters = this._layoutParams;
			}
		}
	
		// Callback setup
		public override void AttachUserEditingCompleteCallback (KeyboardInputBase.SoftKeyboardEvents.OnUserEditingComplete onUserEditComplete) {
			this._onUserEditCompleteCallback = onUserEditComplete;
		}
		public override void ClearUserEditingCompleteCallback () {
			this._onUserEditCompleteCallback = null;
		}

		/// <summary> Android specific </summary>
		private void GetKeyboardService() {
			// This fetches the same InputMethodManager as the handler. It is stored, but no member
			// of this class calls it.
			_kbInput = (InputMethodManager) _mainActivity.GetSystemService(Context.InputMethodService);
		}

		/// <summary> Android specifc, so that the platform code used with a keyboard handler
		/// can create an editText box. Initially, when the text field editor is instantiated, 
		/// it is single line. For the memo editor layout option the send action with ASCII
		/// input is set. It uses the TextEditorHandler method as a represenation
		/// for what happens when something occurs.
		/// </summary>
		private void CreateTextField(KeyboardInputBase.KeyboardLayoutOptions layoutOptions) {
			_editText = new EditText (_mainActivity);
			_editText.SetSingleLine ();
			// Only MEMO_VIEW changes the IME options. Other options keep the EditText defaults.
			switch (_layoutOptions) {
				case KeyboardInputBase.KeyboardLayoutOptions.MEMO_VIEW:
                    // ImeFlags is cast into the ImeAction enum so both can share one bitmask, Send
                    // plus force ASCII.
                    _editText.ImeOptions = ImeAction.Send | (ImeAction)ImeFlags.ForceAscii;
                    break;
			}
	
			// Editor actions, such as pressing Send, reach TextEditorHandler through this
			// subscription.
			_editText.EditorAction += TextEditorHandler;
		}

		/// <summary> Sets the custom font so that it can be picked up when using this 
		/// particular native platform implementation </summary>
		public void SetTextFont(Typeface _customFont) {
			if (_editText != null) {
				_editText.SetTypeface (_customFont, TypefaceStyle.Normal);
			}
		}

        // Primary Android Callbacks 
        void TextEditorHandler(object sender, TextView.EditorActionEventArgs e) {
            // Only the Send action commits the entered text
            e.Handled = false;

            // Any other action leaves Handled false, so the EditText's own default behaviour runs.
            if (e.ActionId == ImeAction.Send)
            {
				// Clean the string to get only [ -~] (range and write into that string :)
				string inputString = _editText.Text;
				// The text is trimmed before filtering, so only whitespace at the ends is removed.
				// For example, " ab\t" becomes "ab".
				inputString = inputString.Trim();
				// Non-ASCII characters are stripped only after trimming, so removing them can
				// leave fresh spaces at either end.
				inputString = KeyboardAndroid.RegexFilter.FilterNonAscii(inputString);

				// Store it for and also notify the attached callback that the 
				// user editing has completed. Make sure that all the callbacks have
				// been committed via synchronous CHEAP operations. Or at least check
				_lastTextEntered = inputString;
                // The action is marked handled before the callback runs, so an exception in the
                // callback does not undo it.
                e.Handled = true;
                // The callback runs while the text is still in the field. It is cleared only after
                // the callback returns.
                _onUserEditCompleteCallback?.Invoke(_lastTextEntered);

				// Focus is dropped before the view is cleared and removed from the screen.
				_editText.ClearFocus();

				// Clear the string in the text field
				ClearTextField ();

				// We are done with the text field, so we remove it from the UI view controller so that it
				// is ready for next time :)
				RemoveTextInputFieldFromScreen ();
            }            
        }
	}
}
