using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace TRC_Helper.BusyMessages
{
    /// <summary>
    /// Watches the first controller. When a connected controller is lost the check becomes active,
    /// and TRC_Main shows the controller-disconnected message until the game deactivates it.
    /// </summary>
    public class BusyControllerCheck
    {
        public bool IsActive;
        public BusyMessageType busymessagetype = BusyMessageType.Count;

        bool WasConnected;

        public void UpdateBusyControllerCheck()
        {
            bool connected = GamePad.GetState(PlayerIndex.One).IsConnected;
            if (WasConnected && !connected)
            {
                ActivateBusyControllerCheck(BusyMessageType.ControllerDisconnect);
            }
            WasConnected = connected;
        }

        public void ActivateBusyControllerCheck(BusyMessageType _busymessagetype)
        {
            IsActive = true;
            busymessagetype = _busymessagetype;
        }

        public void DeactvateBusyControllerCheck()
        {
            IsActive = false;
            busymessagetype = BusyMessageType.Count;
        }
    }
}
