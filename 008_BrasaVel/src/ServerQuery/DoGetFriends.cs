/*
 * Requests a friend list and hands it to a Del_GotPartyListFromServer delegate as two lists plus
 * PartyType.FriendsList and an error value. On success the id list is rebuilt with each entry
 * passed through SocialTypes.StripPrepend, and the second list is forwarded as received. Refusal
 * and comms errors are split into NoInternet, ServerTimeOut and Unassigned_None.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;
using BrasaVel.ServerQuery.Party;

namespace BrasaVel.ServerQuery
{
    public class GetFriends : DataPacket
    {
        public System.String p;
        public GetFriends() { }
    }

    public class GetFriendsResponse : DataPacket
    {
        public System.Collections.Generic.List<System.String> i;
        public System.Collections.Generic.List<System.String> n;
        public GetFriendsResponse() { }
    }

    /// <summary>
    /// Fetches the friend list and reports it as the FriendsList party, with null lists on every failure
    /// path.
    /// </summary>
    class DoGetFriends
    {
        /// <summary>
        /// Called from DoRequest on refusal, or from CallToDelegate with the reply.
        /// </summary>
        SocialSereverQueries.Del_GotPartyListFromServer delegateCallback;

        public DoGetFriends(SocialSereverQueries.Del_GotPartyListFromServer inCallback, GetFriends inRequest)
        {
            delegateCallback = inCallback;
            DoRequest(inRequest);
        }

        void DoRequest(GetFriends inRequest)
        {
            if (SpringCommManager.Singleton.DoRequest<GetFriendsResponse>(inRequest, CallToDelegate, true) == false)
            {
                delegateCallback(null, null, PartyType.FriendsList, BrasaVel.Server.ServerRequestErrorType.NoInternet);
            }
        }

        void CallToDelegate(System.Object inResponse)
        {
            GetFriendsResponse friends = inResponse as GetFriendsResponse;

            if (friends != null)
            {
                // A new list is built instead of editing friends.i. Its order follows friends.i,
                // so positions still line up with the unchanged friends.n; for example, three ids
                // give a three-entry list in the same order.
                System.Collections.Generic.List<string> strippedIDs = new System.Collections.Generic.List<string>();
                for (int i = 0; i < friends.i.Count; i++)
                {
                    strippedIDs.Add(SocialTypes.StripPrepend(friends.i[i]));
                }

                delegateCallback(strippedIDs, friends.n, PartyType.FriendsList, BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat);
                return;
            }

            ErrorDataPacket errDat = inResponse as ErrorDataPacket;
            // A reply that is not an ErrorDataPacket is reported the same way as NO_CONNECTION.
            if (errDat == null || errDat.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
            {
                delegateCallback(null, null, PartyType.FriendsList, BrasaVel.Server.ServerRequestErrorType.NoInternet);
                return;
            }
            else if (errDat.MsgHeadStacks[0] == CommsError.TIMEOUT)
            {
                delegateCallback(null, null, PartyType.FriendsList, BrasaVel.Server.ServerRequestErrorType.ServerTimeOut);
                return;
            }
            else
            {
                delegateCallback(null, null, PartyType.FriendsList, BrasaVel.Server.ServerRequestErrorType.Unassigned_None);
                return;
            }
        }
    }
}
