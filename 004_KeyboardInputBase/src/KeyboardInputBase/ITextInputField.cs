using Microsoft.Xna.Framework;

namespace KeyboardInputBase {
    /// <summary>
    /// Platform-neutral base for a native text entry box. Only attach and remove must be
    /// overridden. Every other member defaults to a no-op, or to an empty string for the getters,
    /// so a platform may leave them out.
    /// </summary>
    public abstract class ITextInputField {
        /// <summary> Called by the containing class. This handles the adding of the widget to a game view</summary>
        public abstract void AttachTextInputFieldToScreen();

        /// <summary> Called by the containing class. This handles the removal of the widget from a game view</summary>
        public abstract void RemoveTextInputFieldFromScreen();

        /// <summary> Called from the user side. Makes the text field editor visible</summary>
        public virtual void ShowTextField() {}

        /// <summary> Called from the user side. Makes the text field editor invisible</summary>
        public virtual void HideTextField() {}

        /// <summary> Called from the user side. Toggles between a visible and invisible text field editor</summary>
        public virtual void ToggleTextFieldVisibility() {}

        /// <summary> Called from the user side. Returns the string in the text field editor</summary>
        public virtual string GetCurrentStringInTextField() { return ""; }

        /// <summary> Called from the user side. Returns the last committed value when a text field editor has completed editing (user has pressed enter or done)</summary>
        public virtual string GetLastCommittedString() { return ""; }

        /// <summary> Called from the user side. Clears the text field editor of anything that has been typed in</summary>
        public virtual void ClearTextField() {}

        /// <summary> Sets the X, Y position of the text field</summary>
        public virtual void SetPosition(float X, float Y) {}

        /// <summary> Sets the width and height of the text field in pixels</summary>
        public virtual void SetWidthAndHeightInPixels(int width, int height) {}

        /// <summary> Sets the background colour of the text field</summary>
        public virtual void SetBackgroundColour(Color clr) {}

        /// <summary> Sets the colour of the text in the text field</summary>
        public virtual void SetTextColour(Color clr) {}

        /// <summary> Sets the placeholder (hint) text string</summary>
        public virtual void SetTextHint(string hint) {}

        /// <summary> Sets the scale factor of the string in the text field editor. Keep numbers reasonable. Usually they need either minor scaling, or read huge scaling to make them noticeable</summary>
        public virtual void SetTextScale(float scale) {}
 
        /// <summary> (Re)Attaches the passed in callback. Detaches any callback event that was previously attached </summary>
        public virtual void AttachUserEditingCompleteCallback(SoftKeyboardEvents.OnUserEditingComplete onUserEditComplete) {}

        /// <summary> (Re)Attaches the passed in callback to the event chain. Does not detach any currently attached event(s) </summary>
        public virtual void AddUserEditingCompleteCallback(SoftKeyboardEvents.OnUserEditingComplete onUserEditComplete) {}

        /// <summary> Detaches the specified passed in event from the event chain </summary>
        public virtual void RemoveUserEditingCompleteCallback(SoftKeyboardEvents.OnUserEditingComplete onUserEditComplete) {}

        /// <summary> Completely clears all attached events. Passing in a null does the same thing </summary>
        public virtual void ClearUserEditingCompleteCallback() {}
    }
}
