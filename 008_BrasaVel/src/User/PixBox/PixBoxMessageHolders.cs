using System.Collections.Generic;
using SEngine;
using BrasaVel.PixBox.Messages;

namespace BrasaVel.User
{
    namespace PixBox
    {
        /// <summary>
        /// Messages waiting to be sent; kept in the save until the server has taken them.
        /// </summary>
        public class PendingSendableMessages
        {
            public List<SendableMessage> messages = new List<SendableMessage>();

            public void AddSendableMessage(SendableMessageFromClient message)
            {
                messages.Add(new SendableMessage(message));
            }

            public void RemoveThisMessage(SendableMessage message, UserData user)
            {
                if (messages.Remove(message))
                {
                    user.ThisUserWantsToSave = true;
                }
            }

            public int GetTotalMessagesWaitingToSend()
            {
                return messages.Count;
            }

            public void SavePendingMessages(Writer writer)
            {
                writer.WriteInt("m", messages.Count);
                for (int i = 0; i < messages.Count; i++)
                {
                    messages[i].SaveSendableMessage(writer);
                }
            }

            public void LoadPendingMessages(Reader reader)
            {
                int count = 0;
                reader.ReadInt("m", ref count);
                messages = new List<SendableMessage>();
                for (int i = 0; i < count; i++)
                {
                    messages.Add(new SendableMessage(reader));
                }
            }
        }

        /// <summary>
        /// Messages fetched from the server and not yet read by the game (retrievedmessages), and
        /// the ids the game has read, which the next fetch asks the server to delete.
        /// </summary>
        public class RecievedPixMessages
        {
            public List<LocalRecievedPixMessage> retrievedmessages = new List<LocalRecievedPixMessage>();
            public List<string> MessagesToConsume = new List<string>();

            /// <summary>
            /// A message already held, or already read and waiting for deletion, is not added again.
            /// </summary>
            public void GotMessageFromServer(LocalRecievedPixMessage message, UserData user)
            {
                if (MessagesToConsume.Contains(message.MessageUID))
                {
                    return;
                }
                for (int i = 0; i < retrievedmessages.Count; i++)
                {
                    if (retrievedmessages[i].MessageUID == message.MessageUID)
                    {
                        return;
                    }
                }
                retrievedmessages.Add(message);
            }

            public void SetMessageToConsume(string MessageUID, ref bool ThisUserWantsToSave)
            {
                if (!MessagesToConsume.Contains(MessageUID))
                {
                    MessagesToConsume.Add(MessageUID);
                    ThisUserWantsToSave = true;
                }
            }

            /// <summary>
            /// The server deleted this message, so it need not be asked for again.
            /// </summary>
            public void ConsumeRecievedMessageUID(string MessageUID, ref bool ThisUserWantsToSave)
            {
                if (MessagesToConsume.Remove(MessageUID))
                {
                    ThisUserWantsToSave = true;
                }
            }

            public void SaveRecievedMessages(Writer writer)
            {
                writer.WriteInt("m", MessagesToConsume.Count);
                for (int i = 0; i < MessagesToConsume.Count; i++)
                {
                    writer.WriteString("m", MessagesToConsume[i]);
                }
            }

            public void LoadRecievedMessages(Reader reader)
            {
                int count = 0;
                reader.ReadInt("m", ref count);
                MessagesToConsume = new List<string>();
                for (int i = 0; i < count; i++)
                {
                    string uid = "";
                    reader.ReadString("m", ref uid);
                    MessagesToConsume.Add(uid);
                }
            }
        }
    }
}
