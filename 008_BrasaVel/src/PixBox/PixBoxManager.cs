using BrasaVel.PixBox.Messages;

namespace BrasaVel.PixBox
{
    /// <summary>
    /// Queues messages for sending; ServerQueryManager sends them one by one.
    /// </summary>
    public class PixBoxManager
    {
        public void SendMessage(SendableMessageFromClient message, UserData user)
        {
            user.pendingsandablemessages.AddSendableMessage(message);
        }
    }
}
