/*
 * Checks that OnScreenKeyboard passes show, hide and keystroke-callback attachment on to the
 * handler it wraps, in the order they are called, and that it refuses a null handler.
 */
using System;
using System.Collections.Generic;
using KeyboardInputBase;
using Xunit;

namespace Tests.KeyboardInputBase
{
    public class OnScreenKeyboardTests
    {
        /// <summary>
        /// Records show and hide in order and calls any attached callback at once with "a", so the
        /// test sees a keystroke pass through.
        /// </summary>
        class RecordingHandler : ISoftKeyboardHandler
        {
            public readonly List<string> Calls = new List<string>();
            public override void ShowSoftKeyboard() { Calls.Add("show"); }
            public override void HideSoftKeyboard() { Calls.Add("hide"); }
            public override void AttachUserKeystrokeCallback(SoftKeyboardEvents.OnUserKeystroke cb) { cb("a", ""); }
        }

        [Fact]
        public void ForwardsShowHideAndTextCallsToItsHandler()
        {
            var handler = new RecordingHandler();
            var keyboard = new OnScreenKeyboard(handler);
            string typed = null;

            keyboard.ShowSoftKeyboard();
            keyboard.AttachUserKeystrokeCallback((stroke, active) => typed = stroke);
            keyboard.HideSoftKeyboard();

            Assert.Equal(new[] { "show", "hide" }, handler.Calls);
            Assert.Equal("a", typed);
        }

        [Fact]
        public void RefusesANullHandler()
        {
            // xUnit's Throws requires exactly Exception, so a subclass such as
            // ArgumentNullException would fail this test.
            Assert.Throws<Exception>(() => new OnScreenKeyboard(null));
        }
    }
}
