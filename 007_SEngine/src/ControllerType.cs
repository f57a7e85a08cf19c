/*
 * Names the gamepad families the engine tells apart.
 */
namespace SEngine
{
    public enum ControllerType
    {
        Xbox360,
        Switch,
        PS4
    }
}
