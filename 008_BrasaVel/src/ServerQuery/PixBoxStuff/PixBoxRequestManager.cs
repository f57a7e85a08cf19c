/*
 * Queues PixBox message replies through ServerResponded and applies them on
 * UpdatePixBoxRequestManager. For each successful reply, every message is handed to
 * user.pixmessages, and then every server-deleted id is consumed. Failed replies are dropped
 * without action. The update returns true whenever the queue held anything.
 */
using System.Collections.Generic;
using BrasaVel.Server;
using Newtonsoft.Json;


namespace BrasaVel.ServerQuery.PixBoxStuff
{
    class PixBoxRequestManager
    {

        internal static List<PixBoxMessageResponse> serverMessageRequestResponses = new List<PixBoxMessageResponse>();

        

        #region message functions

        public static  bool UpdatePixBoxRequestManager( UserData user)
        {
            if (serverMessageRequestResponses.Count > 0)
            {
                int localCount = serverMessageRequestResponses.Count;
                // Walks from the newest reply back to the oldest, so later replies are delivered
                // first.
                for (int c = localCount - 1; c >= 0; c--)
                {
                    if (serverMessageRequestResponses[c].error == Server.ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        for (int m = 0; m < serverMessageRequestResponses[c].pixmessage.Count; m++)
                        {
                            // Each message is copied again before handing it over, so the queued
                            // reply is not shared with the message store.
                            PixBox.Messages.LocalRecievedPixMessage localPixmessage = new PixBox.Messages.LocalRecievedPixMessage(serverMessageRequestResponses[c].pixmessage[m]);

                            user.pixmessages.GotMessageFromServer(localPixmessage, user);
                        }

                        #region Delete these pixbox messages from pending list
                        for (int f = 0; f < serverMessageRequestResponses[c].ServerDeletedTheseMessages.Count; f++)
                        {
                            // The save flag goes by ref, so consuming an id can mark the user for
                            // saving.
                            user.pixmessages.ConsumeRecievedMessageUID(serverMessageRequestResponses[c].ServerDeletedTheseMessages[f], ref user.ThisUserWantsToSave);
                        }
                        #endregion
                    }                 
                }

                // Replaced wholesale after the pass, so each reply is applied at most once.
                serverMessageRequestResponses = new List<PixBoxMessageResponse>();

                return true;

            }

            return false;
        }

        #endregion



        public static void ServerResponded(List<Spring.Comms.PixPackage> _pixmessage, ServerRequestErrorType _error, List<string> DeleteTheseMessages )
        {
            serverMessageRequestResponses.Add(new PixBoxMessageResponse(_pixmessage, _error, DeleteTheseMessages));
        }
    }
}
