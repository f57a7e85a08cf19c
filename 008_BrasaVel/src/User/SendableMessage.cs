/*
 * Holds one outgoing PixPackage and its recipient id. It is built either from a client message or
 * from saved data, and SaveSendableMessage writes it back out.
 */
using Spring.Comms;
using SEngine;

namespace BrasaVel.User
{
    namespace PixBox
    {
        public class SendableMessage
        {
            public PixPackage pxmessageToSend;
            public string SendToThisUser;
            /// <summary>
            /// Fills SID from UsersSelvanexUID, and PT, PLOH and PLO from the type, heading and
            /// payload. PPID is a fresh GUID, so two messages built from the same source get
            /// different ids.
            /// </summary>
            public SendableMessage(BrasaVel.PixBox.Messages.SendableMessageFromClient sendablemessageDeepCopy)
            {
                pxmessageToSend = new Spring.Comms.PixPackage();
                pxmessageToSend.SID = sendablemessageDeepCopy.UsersSelvanexUID;
                pxmessageToSend.PPID = SEngine.Utils.UID.GetGUID();
                pxmessageToSend.PT = sendablemessageDeepCopy.MessageType;
                pxmessageToSend.PLOH = sendablemessageDeepCopy.MessageHeading;
                pxmessageToSend.PLO = sendablemessageDeepCopy.MessagePayLoad;
                SendToThisUser = sendablemessageDeepCopy.SendToThisUser;
            }

            /// <summary>
            /// Used for saved messages; the PPID stored with the message is kept rather than
            /// regenerated.
            /// </summary>
            public SendableMessage(Reader reader)
            {
                LoadSendableMessage(reader);
            }

            /// <summary>
            /// Writes the five package strings in a fixed order: SID, PPID, PT, PLOH, PLO, then the
            /// recipient. LoadSendableMessage reads them back in that same order, so the two methods
            /// must change together.
            /// </summary>
            public void SaveSendableMessage(Writer writer)
            {
                writer.WriteString("p", pxmessageToSend.SID);
                writer.WriteString("p", pxmessageToSend.PPID);
                writer.WriteString("p", pxmessageToSend.PT);
                writer.WriteString("p", pxmessageToSend.PLOH);
                writer.WriteString("p", pxmessageToSend.PLO);
                writer.WriteString("r", SendToThisUser);
            }
            void LoadSendableMessage(Reader reader)
            {
                pxmessageToSend = new PixPackage();
                // One scratch string receives each value in turn, and each value is copied into
                // the package before the next read overwrites it.
                string outstr = "";

                reader.ReadString("p", ref outstr);
                pxmessageToSend.SID = outstr;
                reader.ReadString("p", ref outstr);
                pxmessageToSend.PPID = outstr;
                reader.ReadString("p", ref outstr);
                pxmessageToSend.PT = outstr;
                reader.ReadString("p", ref outstr);
                pxmessageToSend.PLOH = outstr;
                reader.ReadString("p", ref outstr);
                pxmessageToSend.PLO = outstr;
                // The recipient is read straight into the field under the key "r", matching the
                // last write in SaveSendableMessage.
                reader.ReadString("r", ref SendToThisUser);
            }
        }
    }
}
