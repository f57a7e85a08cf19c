/*
 * Holds a friends query result: an error kind and a list of friend data.
 */
using System.Collections.Generic;
using Spring.Comms;

using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Friend
{
    class GetFriendsRequestResponse
    {
        public ServerRequestErrorType error;
        public List<FriendData> friendIds;

    }
}
