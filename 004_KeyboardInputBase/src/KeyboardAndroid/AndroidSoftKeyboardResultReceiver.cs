using Android.OS;
using Android.App;
using Android.Runtime;

namespace KeyboardAndroid {
    /// <summary> Receives a result when the soft keyboard loads or closes down </summary>
    public class AndroidSoftKeyboardResultReceiver : ResultReceiver {
        /// <summary>
        /// Multicast delegate. Add chains onto it, and ClearCallbacks empties it.
        /// </summary>
        private KeyboardInputBase.SoftKeyboardDelegates.OnSoftKeyboardVisibilityChanged 
                                        _onVisibilityChangedCallback;
        // passes a callback on the native side. This will get hit whenever the Android
        // soft keyboard result is received (i.e. it shows or disappears)
        public AndroidSoftKeyboardResultReceiver(
            KeyboardInputBase.SoftKeyboardDelegates.OnSoftKeyboardVisibilityChanged onSoftKeyboardVisibilityChangedCallback) 
                                                           :base(null)
        {
            _onVisibilityChangedCallback = onSoftKeyboardVisibilityChangedCallback;
        }

		/// <summary> Adds the specified callback to the list of attached callbacks </summary>
		public void AddKeyboardVisibilityChangedCallback(KeyboardInputBase.SoftKeyboardDelegates.OnSoftKeyboardVisibilityChanged onSoftKeyboardVisibilityChangedCallback) {
            _onVisibilityChangedCallback += onSoftKeyboardVisibilityChangedCallback;
        }

		internal void ClearCallbacks() {
			// Once this is null, OnReceiveResult returns early, so no notifications reach game
			// code.
			_onVisibilityChangedCallback = null;
		}


        protected override void OnReceiveResult(int resultCode, Bundle resultData)
        {
            base.OnReceiveResult(resultCode, resultData);
            // The delegate is checked once here, so the switch below can invoke it without a
            // per-case null check.
            if (_onVisibilityChangedCallback == null)
                return;
            // These are InputMethodManager result codes. 2 and 3 report a real change and are
            // passed on as SHOWN and HIDDEN. 0 and 1 mean the state was unchanged and are dropped,
            // as is any other value.
            switch (resultCode)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    _onVisibilityChangedCallback(KeyboardInputBase.SoftKeyboardVisibilityType.SHOWN);
                    break;
                case 3:
                    _onVisibilityChangedCallback(KeyboardInputBase.SoftKeyboardVisibilityType.HIDDEN);
                    break;
            }

        }
 
    }
}
