using System;
using Spring.Comms;

namespace BrasaVel.PixBox.Messages
{
    /// <summary>
    /// A message another user left in this user's PixBox, as fetched from the server.
    /// </summary>
    public class LocalRecievedPixMessage
    {
        public string MessageUID;
        public string SenderSelvanexUID;
        public string MessageTypeString;
        public string MessageHeading;
        public string MessagePayLoad;

        /// <summary>
        /// The generic type named by the message's type string; a game's own types read as
        /// NotGenericMessage.
        /// </summary>
        public GenericPixBoxBaseMessageType PixMessageType
        {
            get
            {
                GenericPixBoxBaseMessageType type;
                if (MessageTypeString != null && Enum.TryParse<GenericPixBoxBaseMessageType>(MessageTypeString, out type))
                {
                    return type;
                }
                return GenericPixBoxBaseMessageType.NotGenericMessage;
            }
        }

        public LocalRecievedPixMessage(string PPID, string SID, string PT, string PLOH, string PLO)
        {
            MessageUID = PPID;
            SenderSelvanexUID = SID;
            MessageTypeString = PT;
            MessageHeading = PLOH;
            MessagePayLoad = PLO;
        }

        public LocalRecievedPixMessage(LocalRecievedPixMessage DeepCopyThis)
        {
            MessageUID = DeepCopyThis.MessageUID;
            SenderSelvanexUID = DeepCopyThis.SenderSelvanexUID;
            MessageTypeString = DeepCopyThis.MessageTypeString;
            MessageHeading = DeepCopyThis.MessageHeading;
            MessagePayLoad = DeepCopyThis.MessagePayLoad;
        }
    }
}
