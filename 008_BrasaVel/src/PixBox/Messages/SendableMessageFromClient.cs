/*
 * Builds the fields of an outgoing PixBox message: sender Selvanex id, recipient Selvanex id, the
 * message type's enum name, a heading and a payload. Every public Construct method funnels into
 * the private Construct. The friend and name-change messages take the recipient from a connected
 * player's Selvanex account, while the gift pack answers go back to the received message's sender.
 * The heading of a gift pack answer carries the received message's UID.
 */
using Spring.Comms;
using BrasaVel.Friends;

namespace BrasaVel.PixBox.Messages
{
    /// <summary>
    /// A message this user wants to leave in another user's PixBox. The Construct methods fill it
    /// for the generic message types; success is false when either account id is missing.
    /// </summary>
    public class SendableMessageFromClient
    {
        public string UsersSelvanexUID;
        public string MessageType;
        public string MessageHeading;
        public string MessagePayLoad;
        public string SendToThisUser;

        /// <summary>
        /// On failure it returns false and leaves every field as it was. On success the type is
        /// stored as its enum name through ToString, and null heading or payload become empty
        /// strings.
        /// </summary>
        bool Construct(UserData user, string ToSelvanexUID, GenericPixBoxBaseMessageType type, string heading, string payload)
        {
            bool HasPix;
            string own = user.GetPixUID(out HasPix);
            if (!HasPix || string.IsNullOrEmpty(ToSelvanexUID))
            {
                return false;
            }
            UsersSelvanexUID = own;
            SendToThisUser = ToSelvanexUID;
            MessageType = type.ToString();
            MessageHeading = heading ?? "";
            MessagePayLoad = payload ?? "";
            return true;
        }

        /// <summary>
        /// A null player, or a null pair, gives null. Construct then treats that as a missing
        /// recipient and fails.
        /// </summary>
        static string GetSelvanexUID(ConnectedPlayer player)
        {
            bool HasPix;
            SocialPair pair = player == null ? null : player.socialdata.GetThisSocialPair(SocialType.Selvanex, out HasPix);
            return pair == null ? null : pair.UID;
        }

        public void ConstructAsFriendRequest(UserData user, ConnectedPlayer connectedplayer, out bool Success)
        {
            Success = Construct(user, GetSelvanexUID(connectedplayer), GenericPixBoxBaseMessageType.RemoteUserSentFriendnRequest,
                user.socialpaircontainer.PrimaryDisplayName, "");
        }

        /// <summary>
        /// Heading and payload both carry the user's current primary display name.
        /// </summary>
        public void ConstructNameChange(UserData user, ConnectedPlayer connectedplayer, out bool Success)
        {
            Success = Construct(user, GetSelvanexUID(connectedplayer), GenericPixBoxBaseMessageType.RemoteUserChangedDisplayName,
                user.socialpaircontainer.PrimaryDisplayName, user.socialpaircontainer.PrimaryDisplayName);
        }

        public void ConstructAsFriendRemoved(UserData user, string ToSelvanexUID, out bool Success)
        {
            Success = Construct(user, ToSelvanexUID, GenericPixBoxBaseMessageType.RemoteUserDeletedFriendFromFriendsList, "", "");
        }

        /// <summary>
        /// Answers a gift pack back to its sender with what was received.
        /// </summary>
        public void ConstructAsGiftPackRccieved(LocalRecievedPixMessage giftpack, UserData user, string WhatWasRecieved)
        {
            // The heading is the gift pack's message UID and the payload is what was received. The
            // Construct result is not passed on to the caller here.
            Construct(user, giftpack.SenderSelvanexUID, GenericPixBoxBaseMessageType.GiftPack_GameSpecific, giftpack.MessageUID, WhatWasRecieved);
        }

        public void ConstructAsGiftPackError(LocalRecievedPixMessage giftpack, UserData user)
        {
            // Same reply as for a received gift pack, but with the fixed payload "ERROR".
            Construct(user, giftpack.SenderSelvanexUID, GenericPixBoxBaseMessageType.GiftPack_GameSpecific, giftpack.MessageUID, "ERROR");
        }
    }
}
