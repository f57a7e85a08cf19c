using System;
using System.Linq;

namespace KeyboardInputBase {
	/// <summary> 
	/// Keyboard class to handle request from user (game code) and platform specific stuff (native code)
	/// </summary>
	public class OnScreenKeyboard
	{
		/// <summary>
		/// Every call on OnScreenKeyboard is forwarded to this handler, so all callers share the
		/// same native keyboard objects.
		/// </summary>
		private ISoftKeyboardHandler _nativeSoftKeyboardHandler;
		/// <summary>
		/// Set only by the constructor after the null check. Each forwarding method throws while
		/// this is false.
		/// </summary>
		private bool _softKeyboardInitialised = false;

		/// <summary> Initialises everything with the passed in native soft keyboard handler, so that all calls to this
		/// OnScreenKeyboard() instance are forwarded to the same native keyboard objects.
		/// </summary>
		public OnScreenKeyboard(ISoftKeyboardHandler nativeSoftKeyboardHandler) {
			// A null handler is rejected here, so the initialised flag can stand in for a null
			// check in every method below.
			if (nativeSoftKeyboardHandler == null) {
				throw new Exception("Native Soft Keyboard Handler is null");
			}

			_nativeSoftKeyboardHandler = nativeSoftKeyboardHandler;
			// The flag is set only after the handler is stored, so no method ever forwards to a
			// null handler.
			_softKeyboardInitialised = true;
        }

		/// <summary> Gets the height of the keyboard in (iDevice) pixels </summary>
		public int SoftKeyboardHeight { get { return _nativeSoftKeyboardHandler.SoftKeyboardHeight; } }

		/// <summary> Asks to show the soft keyboard</summary>
		public void ShowSoftKeyboard() {
			// If this instance is not initialised, the call throws instead of being ignored.
			if (_softKeyboardInitialised) { 
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.ShowSoftKeyboard();
            } else {
				throw new Exception("OnScreenKeyboard class not initialised");
			}
        }

		/// <summary> Asks to hide the soft keyboard </summary>
		public void HideSoftKeyboard() {
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.HideSoftKeyboard();
			} else {
				throw new Exception("OnScreenKeyboard class not initialised");
			}
		}

		/// <summary> Attach a callback to the soft keyboard. It means that when the soft keyboard visibility changes,
		/// ie. is it visible or not, the Attached event is notified. Current implementation does not detach any previously attached events
		/// There is no safe way to determine what previously attached events are and what they are referencing
		/// Note: Only one is supported.
		/// </summary>
		public void AttachSoftKeyboardVisibilityCallback(SoftKeyboardDelegates.OnSoftKeyboardVisibilityChanged onSoftKeyboardVisibilityChangedCallback) {
			// Whether an earlier callback is kept or replaced is up to the native handler.
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.AttachSoftKeyboardVisibilityCallback(onSoftKeyboardVisibilityChangedCallback);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> (Re)Attaches the passed in callback on the native side!</summary>
		public void AttachUserKeystrokeCallback(SoftKeyboardEvents.OnUserKeystroke _onUserKeystroke) 
		{
			// Attach replaces the callbacks, Add chains another one, Remove drops one, and Clear
			// drops all. The exact behaviour lives in the native handler.
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.AttachUserKeystrokeCallback(_onUserKeystroke);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Add the passed in callback the native side! </summary>
		public void AddUserKeystrokeCallback(SoftKeyboardEvents.OnUserKeystroke _onUserKeystroke) 
		{
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.AddUserKeystrokeCallback(_onUserKeystroke);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Removes the passed in callback, if it is attached on the native side </summary>
		public void RemoveUserKeystrokeCallback(SoftKeyboardEvents.OnUserKeystroke _onUserKeystroke) 
		{
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.RemoveUserKeystrokeCallback(_onUserKeystroke);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Removes all the event callbacks on the native side </summary> 
		public void ClearUserKeystrokeCallback() {
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.ClearUserKeystrokeCallback();
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Attaches the specified callback on the platform side code! Will remove any attached method </summary>
		public void AttachUserBackspaceCallback(SoftKeyboardEvents.OnUserBackspace _onUserBackspace) {
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.AttachUserBackspaceCallback(_onUserBackspace);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Adds the specified callback on the platform side code! </summary>
		public void AddUserBackspaceCallback(SoftKeyboardEvents.OnUserBackspace _onUserBackspace) {
			if (_softKeyboardInitialised) {	
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.AddUserBackspaceCallback(_onUserBackspace);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Removes the specified callback on the platform side code! </summary>
		public void RemoveUserBackspaceCallback(SoftKeyboardEvents.OnUserBackspace _onUserBackspace) {
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.RemoveUserBackspaceCallback(_onUserBackspace);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Removes all the specified callbacks on the platform side code! </summary>
		public void ClearUserBackspaceCallback() {
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.ClearUserBackspaceCallback();
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Attaches the specified callback on the platform side code! Will remove any attached method </summary>
		public void AttachUserEditingCompleteCallback(SoftKeyboardEvents.OnUserEditingComplete _onUserEditingCompleteCallback) {
			if (_softKeyboardInitialised) {
                // Unlike its siblings, this carries no comment, but it forwards to the native side
                // in the same way.
                _nativeSoftKeyboardHandler.AttachUserEditingCompleteCallback(_onUserEditingCompleteCallback);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Attaches the specified callback on the platform side code! </summary>
		public void AddUserEditingCompleteCallback(SoftKeyboardEvents.OnUserEditingComplete _onUserEditingCompleteCallback) {
			if (_softKeyboardInitialised) {	
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.AddUserEditingCompleteCallback(_onUserEditingCompleteCallback);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Removes the specified callback on the platform side code! </summary>
		public void RemoveUserEditingCompleteCallback(SoftKeyboardEvents.OnUserEditingComplete _onUserEditingCompleteCallback) {
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.RemoveUserEditingCompleteCallback(_onUserEditingCompleteCallback);
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

		/// <summary> Removes all the specified callbacks on the platform side code </summary>
		public void ClearUserEditingCompleteCallback() {
			if (_softKeyboardInitialised) {
                // this calls the approrpriate (native) code depending
                // on what build is being run
                _nativeSoftKeyboardHandler.ClearUserEditingCompleteCallback();
			} else {
				throw new Exception("OSKeyboard class not initialised");
			}
		}

	};
}
