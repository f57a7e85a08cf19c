/*
 * Groups the internal static OpenControllerConfig entry point for input configuration.
 */
namespace TRC_Helper.ControllerUI.InputConfig
{
    class ConfigViewer
    {
        internal static void OpenControllerConfig()
        {
        }
    }
}
