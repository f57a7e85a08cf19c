namespace KeyboardInputBase {
    /// <summary>
    /// Platform-neutral contract for the on-screen keyboard. Only show and hide are required. The
    /// height defaults to 0, and every callback member is a no-op unless a platform overrides it.
    /// </summary>
    public abstract class ISoftKeyboardHandler {
        /// <summary> Called to set up and display the on screen keyboard </summary>
        public abstract void ShowSoftKeyboard();
        /// <summary> Called to hide / detach the on screen keyboard </summary>
        public abstract void HideSoftKeyboard();
        /// <summary> Called to get the height of the currently shown keyboard in pixels</summary>
        public virtual int SoftKeyboardHeight { get { return 0; } }
        /// <summary> The listener method that will get called when the visibility of the soft keyboard changes (i.e. it shows or hides) </summary>
        public virtual void AttachSoftKeyboardVisibilityCallback(SoftKeyboardDelegates.OnSoftKeyboardVisibilityChanged onVisibilityChangedCallback) {}

        /// <summary> (Re)Attaches the passed in callback. Detaches any callback event that was previously attached </summary>
        public virtual void AttachUserKeystrokeCallback(SoftKeyboardEvents.OnUserKeystroke onUserKeyStrokeCallback) {}

        /// <summary> (Re)Attaches the passed in callback to the event chain. Does not detach any currently attached event(s) </summary>
        public virtual void AddUserKeystrokeCallback(SoftKeyboardEvents.OnUserKeystroke onUserKeyStrokeCallback) {}

        /// <summary> Detaches the specified passed in event from the event chain </summary>
        public virtual void RemoveUserKeystrokeCallback(SoftKeyboardEvents.OnUserKeystroke onUserKeyStrokeCallback) {}

        /// <summary> Completely clears all attached events. Passing in a null does the same thing </summary>
        public virtual void ClearUserKeystrokeCallback() {}

        /// <summary> (Re)Attaches the passed in callback. Detaches any currently attached event(s).
        /// Virtual so classes that need to throw an exception or error can do so.
        /// Useful for interfaces </summary>
        public virtual void AttachUserBackspaceCallback(SoftKeyboardEvents.OnUserBackspace onUserBackspaceCallback) {}

        /// <summary> (Re)Attaches the passed in callback to the event chain. Does not detach any currently attached event(s) </summary>
        public virtual void AddUserBackspaceCallback(SoftKeyboardEvents.OnUserBackspace onUserBackspaceCallback) {}

        /// <summary> Detaches the specified passed in event from the event chain </summary>
        public virtual void RemoveUserBackspaceCallback(SoftKeyboardEvents.OnUserBackspace onUserBackspaceCallback) {}

        /// <summary> Completely clears all attached events. Passing in a null does the same thing </summary>
        public virtual void ClearUserBackspaceCallback() {}

        /// <summary> (Re)Attaches the passed in callback. Detaches any currently attached event(s) </summary>
        public virtual void AttachUserEditingCompleteCallback(SoftKeyboardEvents.OnUserEditingComplete onUserEditComplete) {}

        /// <summary> (Re)Attaches the passed in callback to the event chain. Does not detach any currently attached event(s) </summary>
        public virtual void AddUserEditingCompleteCallback(SoftKeyboardEvents.OnUserEditingComplete onUserEditComplete) {}

        /// <summary> Detaches the specified passed in event from the event chain </summary>
        public virtual void RemoveUserEditingCompleteCallback(SoftKeyboardEvents.OnUserEditingComplete onUserEditComplete) {}

        /// <summary> Completely clears all attached events. Passing in a null does the same thing </summary>
        public virtual void ClearUserEditingCompleteCallback() {}
    }
}
