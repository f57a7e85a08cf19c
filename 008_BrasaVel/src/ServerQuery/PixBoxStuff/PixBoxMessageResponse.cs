/*
 * Turns one server reply of PixPackages into local received messages and keeps the ids of messages
 * the server reports as deleted.
 */
using System.Collections.Generic;
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.PixBoxStuff
{
    class PixBoxMessageResponse
    {
        public ServerRequestErrorType error;
        public List<PixBox.Messages.LocalRecievedPixMessage> pixmessage = new List<PixBox.Messages.LocalRecievedPixMessage>();
        public List<string> ServerDeletedTheseMessages;

        /// <summary>
        /// On any error pixmessage stays empty and the delete list is empty. On success, a null or
        /// empty package list gives no messages, and a null delete list is replaced by an empty
        /// one, so readers never get null.
        /// </summary>
        public PixBoxMessageResponse(List<Spring.Comms.PixPackage> _pixmessage, ServerRequestErrorType _error, List<string> DeleteTheseMessages)
        {
            error = _error;
            ServerDeletedTheseMessages = new List<string>();
            if (error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                if (_pixmessage != null && _pixmessage.Count > 0)
                {
                    for (int c = 0; c < _pixmessage.Count; c++)
                    {
                        // Each package field is copied into a new local message, so the stored
                        // list does not refer to the packages.
                        pixmessage.Add(new PixBox.Messages.LocalRecievedPixMessage(_pixmessage[c].PPID, _pixmessage[c].SID, _pixmessage[c].PT, _pixmessage[c].PLOH, _pixmessage[c].PLO));
                    }
                }
                // The caller's list is kept by reference, not copied.
                ServerDeletedTheseMessages = DeleteTheseMessages;
            }

            if (ServerDeletedTheseMessages == null )
            {
                ServerDeletedTheseMessages = new List<string>();
            }
        }
    }
}
