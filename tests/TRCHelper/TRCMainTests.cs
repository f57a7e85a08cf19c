/*
 * Exercises the TRC helper's message flow through the same per-frame entry point the game uses.
 * Each test queues an alert, a busy check or a notification, then steps frames with Frame, and
 * injects a tap on the current message's button through the player's touch input. TRC_Main is used
 * through its type name, so its messages, exit result and notification manager carry over between
 * calls. For that reason each test walks its messages to closure, ending on a frame that reports
 * no pause. ControllerPromptTests separately checks button labels per controller type and the
 * sprite rectangles of one joystick animation row.
 */
using Microsoft.Xna.Framework;
using SEngine;
using TRC_Helper;
using TRC_Helper.ControllerUI;
using TRC_Helper.MessageRenderer;
using TRC_Helper.MessageRenderer.Alert;
using TRC_Helper.Notifications;
using Xunit;

namespace Tests.TRCHelper
{
    /// <summary>
    /// Drives TRC_Main as Game1.Update does: one call a frame, the game paused while it answers true.
    /// </summary>
    public class TRCMainTests
    {
        /// <summary>
        /// Player 0 supplies the touch input that UpdateTRCMain reads, and these tests only ever
        /// write slot 0 of ReleaseTapArray.
        /// </summary>
        SEngine.Player.Player player = new SEngine.Player.Player(0, true, false);

        bool Frame(ref bool justChanged)
        {
            // Passes a frame time of 0.016 seconds and null as the second argument. justChanged
            // goes by ref so the caller can see the frame on which a message was closed.
            bool paused = TRC_Main.UpdateTRCMain(0.016f, null, ref justChanged, player);
            // Clearing the tap after every frame makes each injected tap count for exactly one
            // frame. Without this, the same release would still sit in slot 0 on the next frame.
            player.touchinput.ReleaseTapArray[0] = Vector2.Zero;
            return paused;
        }

        void TapTheButton()
        {
            // Reads the current message's button rectangle, so it may only be called while a
            // message is shown. The tap takes effect on the next Frame call.
            player.touchinput.ReleaseTapArray[0] = TRC_Main.CurrentMessage.ButtonRect.Center.ToVector2();
        }

        [Fact]
        public void WithNoMessageTheFrameRunsOn()
        {
            bool justChanged = false;
            Assert.False(Frame(ref justChanged));
            Assert.False(justChanged);
        }

        [Fact]
        public void AnAlertPausesTheGameUntilItsButtonClosesIt()
        {
            bool justChanged = false;
            // The alert is only queued here, yet the very next frame already reports the game
            // paused.
            TRC_Main.CreateAlert(AlertType.giftPack, "Gift", "100 GOLD RECIEVED~");

            Assert.True(Frame(ref justChanged));
            Assert.True(Frame(ref justChanged));
            // Two paused frames with no tap leave justChanged false, because waiting alone never
            // closes an alert.
            Assert.False(justChanged);

            TapTheButton();
            // The frame that handles the tap still reports paused. It is the one that sets
            // justChanged and records Button_0 as the exit result.
            Assert.True(Frame(ref justChanged));
            Assert.True(justChanged);
            Assert.Equal(ExitResult.Button_0, TRC_Main.GetExitResult());

            justChanged = false;
            // The game runs again only on the frame after the closing one.
            Assert.False(Frame(ref justChanged));
        }

        [Fact]
        public void ATapOutsideTheButtonLeavesTheMessageUp()
        {
            bool justChanged = false;
            // The heading and body are empty strings, yet the heading read back is the text that
            // the SignInFailed type supplies.
            TRC_Main.CreateAlert(AlertType.SignInFailed, "", "");
            Frame(ref justChanged);
            Assert.Equal("Sign in failed", TRC_Main.CurrentMessage.Heading);

            // The point (1,1) lies outside the button, so the frame stays paused and justChanged
            // stays false.
            player.touchinput.ReleaseTapArray[0] = new Vector2(1, 1);
            Assert.True(Frame(ref justChanged));
            Assert.False(justChanged);

            TapTheButton();
            // Closing takes two frames: first the tap frame, then one more that reports no pause.
            Frame(ref justChanged);
            Assert.False(Frame(ref justChanged));
        }

        [Fact]
        public void AlertsShowInTurn()
        {
            bool justChanged = false;
            TRC_Main.CreateAlert(AlertType.TextBlock_BodyHeading, "first", "");
            // Both alerts are queued before any frame runs, and they are shown in the order they
            // were created.
            TRC_Main.CreateAlert(AlertType.TextBlock_BodyHeading, "second", "");

            Frame(ref justChanged);
            Assert.Equal("first", TRC_Main.CurrentMessage.Heading);
            TapTheButton();
            Frame(ref justChanged);

            // The frame after the first alert closes already shows the second one, still paused,
            // with no unpaused frame between them.
            Assert.True(Frame(ref justChanged));
            Assert.Equal("second", TRC_Main.CurrentMessage.Heading);
            TapTheButton();
            Frame(ref justChanged);
            Assert.False(Frame(ref justChanged));
        }

        [Fact]
        public void TheBusyControllerCheckHoldsTheGameUntilGame1DeactivatesIt()
        {
            bool justChanged = false;
            TRC_Main.BusyCheck.ActivateBusyControllerCheck(TRC_Helper.BusyMessages.BusyMessageType.ControllerDisconnect);

            Assert.True(Frame(ref justChanged));
            // Unlike an alert, the busy check raises a message of type ControllerDisconnected.
            Assert.Equal(MessageType.ControllerDisconnected, TRC_Main.CurrentMessage.messagetype);

            TapTheButton();
            Frame(ref justChanged);
            // Game1 answers Button_0 by ending the check.
            Assert.Equal(ExitResult.Button_0, TRC_Main.GetExitResult());
            // Only after this deactivation does the next frame run unpaused. Tapping the button
            // alone is not enough.
            TRC_Main.BusyCheck.DeactvateBusyControllerCheck();

            Assert.False(Frame(ref justChanged));
        }

        [Fact]
        public void NotificationsShowInTurnWithoutPausingTheGame()
        {
            // A separate NotificationManager is updated directly with elapsed seconds, outside
            // TRC_Main.
            NotificationManager manager = new NotificationManager();
            manager.AddNewNotifications(new NotificationInfo("Ann", NotificationType.f_USER_NOT_FOUND));
            manager.AddNewNotifications(new NotificationInfo("No internet connection", NotificationType.f_ERROR));

            manager.UpdateNotificationManager(0.1f);
            // The first update shows the first queued notification. f_USER_NOT_FOUND builds its
            // text as a prefix plus the given name, while f_ERROR shows its text unchanged.
            Assert.Equal("User not found: Ann", manager.Current.GetDisplayText());
            // Advancing by exactly DisplayTime moves on to the next notification. After the last
            // one, Current becomes null.
            manager.UpdateNotificationManager(NotificationManager.DisplayTime);
            Assert.Equal("No internet connection", manager.Current.GetDisplayText());
            manager.UpdateNotificationManager(NotificationManager.DisplayTime);
            Assert.Null(manager.Current);

            bool justChanged = false;
            // A notification queued on TRC_Main's own manager still leaves the frame unpaused.
            TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo("Bob added successfully", NotificationType.f_ERROR));
            Assert.False(Frame(ref justChanged));
        }
    }

    public class ControllerPromptTests
    {
        [Fact]
        public void ButtonLabelsFollowTheController()
        {
            // The same Cross button gives B on Switch, A on Xbox360 and a single space on PS4.
            // Null is passed as the third argument throughout.
            Assert.Equal("B", ControllerStrings.GetButtonAsString(ControllerButton.Cross, ControllerType.Switch, null));
            Assert.Equal("A", ControllerStrings.GetButtonAsString(ControllerButton.Cross, ControllerType.Xbox360, null));
            Assert.Equal("LB", ControllerStrings.GetButtonAsString(ControllerButton.Trigger_Left, ControllerType.Switch, null));
            Assert.Equal(" ", ControllerStrings.GetButtonAsString(ControllerButton.Cross, ControllerType.PS4, null));
        }

        [Fact]
        public void AStickMovesOutOfTheCentreAndBackAlongItsRow()
        {
            int frames;
            // Centre_Up and Up_Centre are the outward and return moves along the same sprite row.
            // The frames out value is not checked.
            ControllerAnimationInfo up = ControllerJoysticData.GetAnimationForStick(ButtonStyle.SuperSmall, ControllerType.Xbox360, JoystickMovementPos.Centre_Up, out frames);
            ControllerAnimationInfo back = ControllerJoysticData.GetAnimationForStick(ButtonStyle.SuperSmall, ControllerType.Xbox360, JoystickMovementPos.Up_Centre, out frames);

            // Each frame is a 19 by 20 rectangle at y 142, stepping 20 pixels in x. Frame 0 is at
            // x 0 and frame 3 at x 60.
            Assert.Equal(4, up.GetFramcount(true, false));
            Assert.Equal(new Rectangle(0, 142, 19, 20), up.GetRect(0, true, false));
            Assert.Equal(new Rectangle(60, 142, 19, 20), up.GetRect(3, true, false));
            // The return run reads the row from x 60 downward, so frame 1 is at x 40 and frame 3
            // is back at x 0. With both flags true, its count drops from 4 to 3.
            Assert.Equal(new Rectangle(40, 142, 19, 20), back.GetRect(1, false, false));
            Assert.Equal(new Rectangle(0, 142, 19, 20), back.GetRect(3, true, false));
            Assert.Equal(3, back.GetFramcount(true, true));
        }
    }
}
