using Microsoft.Xna.Framework;

namespace TRC_Helper.ControllerUI
{
    /// <summary>
    /// Source rectangles of the button icons on the controller sprite sheet. Each style has a block
    /// of rows: two rows per controller type (Xbox360, PS4, Switch), released then pressed, one
    /// column per button, one pixel apart. Small icons are 19x20 above the small stick row (y 142);
    /// large icons are 59x65 below the large Switch stick row (y 164).
    /// </summary>
    public class ControllerButtonData
    {
        const int LargeIconsTop = 230;

        public static Rectangle GetControllerIcon(SEngine.ControllerType controllertype, bool IsPressed, SEngine.ControllerButton controllerbutton, ButtonStyle buttonstyle, SEngine.Input.Switch.SwitchControllerStatus switchcontrollerstatus)
        {
            int row = GetTypeRow(controllertype) * 2 + (IsPressed ? 1 : 0);
            int column = GetButtonColumn(controllerbutton);

            if (buttonstyle == ButtonStyle.SuperSmall)
            {
                return new Rectangle(column * 20, row * 21, 19, 20);
            }
            return new Rectangle(column * 60, LargeIconsTop + row * 66, 59, 65);
        }

        static int GetTypeRow(SEngine.ControllerType controllertype)
        {
            switch (controllertype)
            {
                case SEngine.ControllerType.PS4:
                    return 1;
                case SEngine.ControllerType.Switch:
                    return 2;
            }
            return 0;
        }

        /// <summary>
        /// A_All has no icon of its own; it shares the first column.
        /// </summary>
        static int GetButtonColumn(SEngine.ControllerButton controllerbutton)
        {
            switch (controllerbutton)
            {
                case SEngine.ControllerButton.Circle:
                    return 1;
                case SEngine.ControllerButton.Square:
                    return 2;
                case SEngine.ControllerButton.Triangle:
                    return 3;
                case SEngine.ControllerButton.Start:
                    return 4;
                case SEngine.ControllerButton.Start_Left:
                    return 5;
                case SEngine.ControllerButton.Start_Right:
                    return 6;
                case SEngine.ControllerButton.Back_Left:
                    return 7;
                case SEngine.ControllerButton.Back_Right:
                    return 8;
                case SEngine.ControllerButton.Trigger_Left:
                    return 9;
                case SEngine.ControllerButton.Trigger_Right:
                    return 10;
            }
            return 0;
        }
    }
}
