/*
 * Queues replies to sub-account delete requests and applies them on a later update.
 * DoDeleteSubAccount only records the requested UID, ServerRespondedToDeleteSubAccountRequest
 * queues each reply's error, and UpdateSubAccountDeleteManager clears the pending deletion for
 * that UID on every successful reply.
 */
using System.Collections.Generic;
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.SubAccountDelete
{
    class DelSAccServerResp
    {
        public ServerRequestErrorType error;

        public DelSAccServerResp(ServerRequestErrorType error) { this.error = error; }
    }

    class SubAccountDeleteManager
    {
        static List<DelSAccServerResp> responses = new List<DelSAccServerResp>();

        static string LastUIDRequestToDelete;


        public static void DoDeleteSubAccount(string SubAccountUID, Spring.Comms.SocialType typetodelete, UserData user)
        {
            // Only the id is kept, and each call overwrites it.
            LastUIDRequestToDelete = SubAccountUID;
        }

        public static bool UpdateSubAccountDeleteManager(UserData userdata)
        {
            if (responses.Count > 0)
            {
                {
                    for (int c = 0; c < responses.Count; c++)
                    {
                        if( responses[c].error == ServerRequestErrorType.NoError_EverythingIsGreat )
                        {
                            // Every successful reply refers to the last recorded id. After
                            // requests A then B and two successful replies, B is removed twice and
                            // A is not.
                            userdata.RemovePendingSubAccountForDeletion(LastUIDRequestToDelete);
                        }
                    }
                }


                // The queue is cleared here, so each reply is handled only once.
                responses.Clear();
                return true;
            }

            return false;
        }

        public static void ServerRespondedToDeleteSubAccountRequest( ServerRequestErrorType err)
        {
            responses.Add(new DelSAccServerResp(err));
        }
    }
}
