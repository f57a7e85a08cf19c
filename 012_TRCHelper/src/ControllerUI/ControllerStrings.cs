/*
 * Turns a controller button into the short text label shown for it, with separate tables per
 * controller type. On Switch the face buttons get that pad's own letters. The trigger labels on
 * Switch depend on the optional SwitchControllerStatus. Any other controller type, and any button
 * without a label, gets a single space.
 */
using SEngine.Input.Switch;

namespace TRC_Helper.ControllerUI
{
    public class ControllerStrings
    {
        /// <summary>
        /// controllerStatus is read only for Switch triggers and may be null. An unlisted button or
        /// controller type, such as PS4, returns a single space rather than null or an empty
        /// string.
        /// </summary>
        public static string GetButtonAsString(SEngine.ControllerButton button, SEngine.ControllerType controllertype, SwitchControllerStatus controllerStatus)
        {
            switch (controllertype)
            {
                case SEngine.ControllerType.Switch:
                    switch (button)
                    {
                        // The Switch letters swap those of Xbox360: the Cross position reads B and
                        // Circle reads A, where Xbox360 gives A and B; Square and Triangle swap X
                        // and Y the same way.
                        case SEngine.ControllerButton.Cross:
                            return "B";

                        case SEngine.ControllerButton.Circle:
                            return "A";

                        case SEngine.ControllerButton.Square:
                            return "Y";

                        case SEngine.ControllerButton.Triangle:
                            return "X";

                        case SEngine.ControllerButton.Start:
                            return "START";

                        // With no status the Xbox-style LB is returned. With a left Joy-Con
                        // configuration, dual or single, the label is SL; any other configuration
                        // gives L.
                        case SEngine.ControllerButton.Trigger_Left:
                            if (controllerStatus != null)
                            {
                                if (controllerStatus.thisconfig == SwitchConfig.DualJoyCon_Left ||
                                        controllerStatus.thisconfig == SwitchConfig.SingleJoyCon_Left)
                                {
                                    return "SL";
                                }
                                return "L";
                            }
                            return "LB";

                        // Tests the same two left Joy-Con configurations as the left trigger,
                        // giving SR for them. Any other configuration gives R, and a null status
                        // gives RB.
                        case SEngine.ControllerButton.Trigger_Right:
                            if (controllerStatus != null)
                            {
                                if (controllerStatus.thisconfig == SwitchConfig.DualJoyCon_Left ||
                                        controllerStatus.thisconfig == SwitchConfig.SingleJoyCon_Left)
                                {
                                    return "SR";
                                }
                                return "R";
                            }
                            return "RB";


                        // These return a space explicitly; other unlisted Switch buttons reach the
                        // same space through the break and the final return.
                        case SEngine.ControllerButton.Start_Left:
                        case SEngine.ControllerButton.Start_Right:
                        case SEngine.ControllerButton.Back_Left:
                        case SEngine.ControllerButton.Back_Right:
                            return " ";
                    }

                break;

                // Xbox360 has no trigger entries, so trigger buttons end at the final single
                // space.
                case SEngine.ControllerType.Xbox360:
                    switch (button)
                    {
                        case SEngine.ControllerButton.Cross:
                            return "A";

                        case SEngine.ControllerButton.Circle:
                            return "B";

                        case SEngine.ControllerButton.Square:
                            return "X";

                        case SEngine.ControllerButton.Triangle:
                            return "Y";

                        case SEngine.ControllerButton.Start:
                            return "START";



                        case SEngine.ControllerButton.Start_Left:
                        case SEngine.ControllerButton.Start_Right:
                        case SEngine.ControllerButton.Back_Left:
                        case SEngine.ControllerButton.Back_Right:
                            return " ";
                    }
                break;
            }

            return " ";
        }
    }
}
