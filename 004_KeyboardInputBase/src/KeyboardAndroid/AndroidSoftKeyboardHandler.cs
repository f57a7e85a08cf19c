using System;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using Android.Text;
using Android.Util;

using KeyboardInputBase;

namespace KeyboardAndroid {
	/// <summary>
	/// Creates an on screen keyboard for Android.
	///
	/// This class handles all the overt work on the native side to:
	/// - create an EditText widget attached to the screen
	/// - get the native keyboard and show it 
	/// - hide the native keyboard when the user presses send, or dismisses it
	/// - perform all transactions between the native widget and the game
	/// 	**
	/// It creates the environment (a relative layout) and then attaches the text field
	/// widget to the native screen (actually, to the game widget - could be a SwinGameActivity or a 
	/// MainActivity or an icicle bundle!
	/// 	**
	/// Because this code uses Any Activity or a Fragment or a Context (however it is called on the native
	/// side) this can be adapted to almost any Android application. It is generic code.
	/// 	**
	///
	/// Note that this should be called from the main game (MainActivity) with the following code.
	/// SoftKeyboardHandler.Singleton.Init(this, (View)game.Services.GetService(typeof(View)));
	/// 
	/// For more detail see https://developer.android.com/reference/android/app/Fragment.html. 
	/// For android activities see https://developer.android.com/reference/android/app/Activity.html
	/// 
	///  private Activity mainActivity is already created on the start up of the game.
	/// 
	///  private View mainView is the current game view (can be planned and set from the Program file)
	/// 
	///  SoftKeyboardHandler is a simple singleton and is created the first time that class is run.
	/// </summary>
	public class AndroidSoftKeyboardHandler : ISoftKeyboardHandler {
		/// <summary>
		/// This is created lazily by Singleton, and only that getter assigns it.
		/// </summary>
		private static AndroidSoftKeyboardHandler instance;

		// Reference to the soft keyboard. This invokes the soft keyboard automatically. It requires a reference to the input method service
		private InputMethodManager _softKeyboard;

		// Required to get the main activity so that a text box that invokes the 
		// soft keyboard and can be accessed from C in a game (for example) can be started
		private Activity _mainActivity;

		// Required so that this code can add a soft keyboard to any SwinGame
		private View _mainView;

		// Required to create a text box that will invoke the soft keyboard
		private EditText _editTextView;

		// Required to detect when the soft keyboard will close and hide the view, so that user text can be picked up
		private ResultReceiver _softKBResultReceiver;

		// Required to perform viewport stuff and get the displacement of the varous views (and the soft keyboard) as the screen shrinks 
		private Rect _viewRect;

		// Convenience variable to add filler content views (like toggles to show / hide the soft keyboard)
		private bool _viewIsAttachedToContext;

		// These are related to getting decent detail about the display resources to help with sizes
		private int _statusBarHeight;
		private int _navBarHeight;
		/// <summary>
		/// These are -1 until they are looked up. GetIdentifier returns 0 when a dimen is missing,
		/// and the &gt; 0 checks then leave the height at 0.
		/// </summary>
		private int _statusBarResID = -1;
		private int _navBarResID = -1;
		// Subview inside the MainView so we don't override the MainView's OnKeyUp command
		private RelativeLayout keyboardViewLayout;

		public static AndroidSoftKeyboardHandler Singleton {
			get {
				// The check and assignment are not locked. Two threads reaching this together
				// could each create an instance.
				if (instance == null) {
					instance = new AndroidSoftKeyboardHandler();
				}
				return instance;
			}
		}

		/// <summary> Essential startup method to set up and register callback handlers, as well 
		/// as initialise all the resources for the soft keyboard. Required, as don't want to 
		/// initialise serveral C code view objects! </summary>
		public void Init(Activity mainActivity, View mainView) {
			// The activity must be stored first. Each of the three steps below reads
			// _mainActivity.
			this._mainActivity = mainActivity;   
			this._mainView 	   = mainView;
			// This one Rect is reused by every height query, so no allocation happens per call.
			this._viewRect 	   = new Rect(0, 0, 0, 0);
			CalculateOSResourceDimensions ();
			GetKeyboardService ();
			CreateSoftKeyboardView ();
		}

		/// <summary> Initialise the Android view dimensions to handle the soft keyboard height </summary>
		private void CalculateOSResourceDimensions() {
			// These are the system's own dimen resources from the "android" package. A device
			// without one keeps a height of 0.
			_statusBarResID = _mainActivity.Resources.GetIdentifier ("status_bar_height", "dimen", "android");
			if (_statusBarResID > 0) {
				_statusBarHeight = _mainActivity.Resources.GetDimensionPixelSize (_statusBarResID);
			}

			_navBarResID = _mainActivity.Resources.GetIdentifier ("navigation_bar_height", "dimen", "android");
			if (_navBarResID > 0) {
				_navBarHeight = _mainActivity.Resources.GetDimensionPixelSize (_navBarResID);
			}
		}

		/// <summary> Initialises the soft keyboard  </summary>
		private void GetKeyboardService() {
			// Every later show and hide call goes through this service. Init must run before
			// ShowSoftKeyboard or HideSoftKeyboard.
			_softKeyboard = (InputMethodManager) _mainActivity.GetSystemService(Context.InputMethodService);
		}

		/// <summary> Creates a text edit view and adds in a sub view so we can handle all key events.
		/// Makes getting / capturing games key events WAY easier </summary>
		private void CreateSoftKeyboardView() {
			//create a new relative layout
			keyboardViewLayout = new RelativeLayout (_mainActivity);
			// The layout fills its parent, so rules on the child, such as aligning it to the
			// bottom, are measured against the whole screen.
			keyboardViewLayout.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

			// create a new edit text view and add it to the relative layout
			_editTextView = new EditText (_mainActivity);
			_editTextView.Focusable = true;
            _editTextView.Hint = "Enter text here";
            _editTextView.SetSingleLine();
            // Suggestions are turned off, so the IME sends raw text instead of composing
            // candidates.
            _editTextView.InputType = InputTypes.TextVariationFilter |
                    InputTypes.TextFlagNoSuggestions;
            // This ORs Done into any existing IME options instead of replacing them.
            _editTextView.ImeOptions |= Android.Views.InputMethods.ImeAction.Done;

            // create new layout parameters and set it
            // We want the edit text view to be placed underneath the
            // soft keyboard and expand to the width of the screen :) 
            // Put it at the bottom of the layout :) 
            RelativeLayout.LayoutParams _relativeLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // Pins the box to the bottom edge, where the keyboard rises over it.
            _relativeLayoutParams.AddRule(LayoutRules.AlignParentBottom);
            keyboardViewLayout.AddView(_editTextView, _relativeLayoutParams);
   
            // have the sofy keyboard result receiver ready to start :) 
			_softKBResultReceiver = new ResultReceiver (null);
		}

		/// <summary> Adds the soft keyboard to the calling view / activity </summary>
		private void AddSoftKeyboardViewToContext() 
		{
			// The flag stops the layout from being added twice. A second add would give the view
			// two parents.
			if (!_viewIsAttachedToContext) {
                _mainActivity.AddContentView(keyboardViewLayout, keyboardViewLayout.LayoutParameters);
				_viewIsAttachedToContext = true;
			} else {
				Log.Error ("KBD::", "Tried to add soft keyboard view to a context when it is already attached");
			}
		}

		/// <summary> Strips the soft keyboard (hides it) from view </summary>
		private void RemoveSoftKeyboardViewFromContext() {
			if (_viewIsAttachedToContext) {
				// The flag is cleared right away, before the removal runs on the UI thread. A show
				// call in between will try to add the layout again.
				_viewIsAttachedToContext = false;

				// View tree changes must happen on the UI thread. This method can be reached from
				// a non-UI result callback.
				Java.Lang.Runnable uiThreadRunnable = new Java.Lang.Runnable(() => {
					// get the parent of the edit text view, and if it is not null, remove the view
					
					ViewGroup viewGroup = (ViewGroup)_editTextView.Parent;
					// The view may already have been removed, and then Parent is null.
					if (viewGroup != null) {
						viewGroup.RemoveView (_editTextView);
					}
				});
				// The removal only detaches the edit text from the layout. The layout itself stays
				// in the content view.
				_mainActivity.RunOnUiThread (uiThreadRunnable);
			}
		}

		/// <summary> This handles what happens when the visibility of the soft keyboard (on the native side )changes.
		/// Essentially when the soft keyboard is hidden from view, we want to remove the text view from the view
		/// as well
		/// </summary>
        private void OnKeyboardVisibilityChanged(SoftKeyboardVisibilityType visibilityType) {
			// Only HIDDEN does anything. A SHOWN notification leaves the view attached.
			if (visibilityType == SoftKeyboardVisibilityType.HIDDEN) {
                RemoveSoftKeyboardViewFromContext();
            }
		}

		/// <summary> Recalculates the height of the soft keyboard </summary>
		private void RecalculateViewHeight() {
			_editTextView.GetWindowVisibleDisplayFrame(_viewRect);
		}

		/// <summary> Gets the height of the currently opened soft keyboard </summary>
		public override int SoftKeyboardHeight {	get
			{
				// This refreshes the shared Rect to the window area left visible by the keyboard.
				_editTextView.GetWindowVisibleDisplayFrame(_viewRect);
				// The result is clamped, so it is never negative. For example, with a root view
				// of 1800 px and a visible frame 1800 px high, the result is 0.
				return Math.Max(0, _editTextView.RootView.Height - (_viewRect.Height()));
			}
		}

		/// <summary> Shows the soft keyboard </summary>
		public override void ShowSoftKeyboard() {
			// This either attaches the layout or logs that it was already attached. In both cases
			// the flag is true afterwards.
			AddSoftKeyboardViewToContext ();
			// After the add above, this is always true, so the else branch is not reached from
			// here.
			if (_viewIsAttachedToContext) {
				_editTextView.RequestFocus ();
				// Forced asks the IME to show even when the system would not do so on its own.
				_softKeyboard.ShowSoftInput (_editTextView, ShowFlags.Forced, _softKBResultReceiver);
			} else {
				_mainActivity.AddContentView (_editTextView, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
				_viewIsAttachedToContext = true;
				_editTextView.RequestFocus();
				_softKeyboard.ShowSoftInput(_editTextView, Android.Views.InputMethods.ShowFlags.Implicit, _softKBResultReceiver);
			}

		}
 
		/// <summary> Hides the softkeyboard </summary>
		public override void HideSoftKeyboard() {
			if (_viewIsAttachedToContext) {
				// The window token comes from the layout, so this works only while the layout is
				// attached to a window.
				_softKeyboard.HideSoftInputFromWindow (keyboardViewLayout.WindowToken, HideSoftInputFlags.None, _softKBResultReceiver);
            } else {
				Log.Error ("KBD::", "Tried to hide soft keyboard when the view is not attached to a context");
			}
		}
		
	}
}
