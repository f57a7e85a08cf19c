/*
 * Lists the platforms the engine distinguishes: Windows, Android and iOS.
 */
namespace SEngine
{
    public enum PlatformName
    {
        Windows,
        Android,
        IOS,
    }
}
