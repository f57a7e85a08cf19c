/*
 * Joystick poses and transitions that index ControllerJoysticData's cache; Count sizes that
 * cache's last dimension.
 */
namespace TRC_Helper.ControllerUI
{
    public enum JoystickMovementPos
    {
        Centre,
        Centre_Up,
        Centre_Down,
        Centre_Left,
        Centre_Right,

        Left_Centre,
        Right_Centre,
        Up_Centre,
        Down_Centre,

        Hold,
        Blank,
        Count
    };
}
