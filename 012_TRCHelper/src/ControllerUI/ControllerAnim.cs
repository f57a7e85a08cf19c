namespace TRC_Helper.ControllerUI
{
    /// <summary>
    /// One entry of a controller prompt sequence played by TRC_ButtonDisplay: either a button icon
    /// (IsButtonNotStick) shown for FrameTime, or a stick movement whose frames each last FrameTime.
    /// </summary>
    public class ControllerAnim
    {
        public bool IsButtonNotStick;

        public SEngine.ControllerType controllertype;
        public ButtonStyle buttonstyle;
        public SEngine.ControllerButton controllerbutton;
        public SEngine.Input.Switch.SwitchControllerStatus switchcontrollerstatus;
        public bool IsPressed;
        public float ScaleMultiplier = 1f;

        public JoystickMovementPos joystickmovement;
        public bool IncludeCentrePoint;
        public bool SkipFirstFrame;

        public float FrameTime;
    }
}
