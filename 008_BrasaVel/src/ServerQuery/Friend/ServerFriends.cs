/*
 * Collects players found by friend code in a server callback and applies them to the user on a
 * later update pass. FriendsReturnedFromServer_WithFriendCode stores the error code and, on
 * SUCCESS, queues a holder unless one with the same Selvanex id is already queued.
 * UpdateGettingFriendFromCode turns each queued holder into a connected player in the friends-list
 * party, posts a result entry, optionally queues a friend request message, and then empties the
 * queue. The two static fields are the only link between the callback and the update pass.
 */
using System.Collections.Generic;
using BrasaVel.User;

using Newtonsoft.Json;
using BrasaVel.PixBox.Messages;
using Spring.Comms;
using BrasaVel.Friends;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Friend
{
    class ServerFriends
    {
        /// <summary>
        /// Filled by the callback and drained by the update pass.
        /// </summary>
        public static List<SocialPairListHolder> socialsForFriendCodes = new List<SocialPairListHolder>();

        /// <summary>
        /// Most recent callback's code; it stays None until the first callback arrives and is not
        /// reset by the update pass.
        /// </summary>
        public static ServerCommunicationErrorType FriendCodeError = ServerCommunicationErrorType.None;

        internal static void UpdatsServerFriends()
        {

        }

        /// <summary>
        /// Returns true after applying queued holders, or when a non-SUCCESS code is stored. An
        /// empty queue with SUCCESS posts a result and returns false; an empty queue with None does
        /// nothing and returns false. Because the code is never reset here, each later call repeats
        /// the error entry.
        /// </summary>
        public static bool UpdateGettingFriendFromCode( UserData user)
        {
            if (socialsForFriendCodes.Count > 0)
            {
                for (int c = 0; c < socialsForFriendCodes.Count; c++)
                {
                    bool valid;
                    // valid is not checked, so each holder must contain a Selvanex pair.
                    SocialPair local_social = socialsForFriendCodes[c].GetThisSocialPair(Spring.Comms.SocialType.Selvanex, out valid);

                    // The save flag is passed by ref, so adding the connection can mark the user
                    // for saving.
                    user.connectedPlayers.AddNewPlayerConnection(socialsForFriendCodes[c].GetAllAvaialbleSocialPairs(), ref user.ThisUserWantsToSave, user, false);

                    // The party entry is keyed by the Selvanex UID, not by the friend code.
                    user.Partylists.AddUserToParty(local_social.UID, user.connectedPlayers, PartyType.FriendsList);

                    SocialPair SelvanexIDSocialPair = socialsForFriendCodes[c].GetThisSocialPair(SocialType.FriendCode, out valid);

                    // The entry takes whatever code the latest callback stored, not a per-holder
                    // code.
                    ServerResultsEntry Containsresult = new ServerResultsEntry(CurrentServerRequestType.GettingFriendByFriendCode,
                    FriendCodeError);

                    // The friend code itself, read back from the FriendCode pair, goes with the
                    // result.
                    Containsresult.USefullString = SelvanexIDSocialPair.UID;
                    ServerRequestPublicStatue.serversresults.Add(Containsresult);

                    if (SocialManagerMain.UsingPixBox)
                    {
                        SendableMessageFromClient tempsend = new PixBox.Messages.SendableMessageFromClient();

                        bool BranchDataValid;
                        ConnectedPlayer connectedplayer = user.connectedPlayers.GetConnectedPlayerByID(SocialType.Selvanex, local_social.UID, out BranchDataValid);

                        // A friend request message is queued only if the new connection can be
                        // found again by its Selvanex id.
                        if (BranchDataValid)
                        {
                            bool CutomMessageParsedSuccessfully = false;

                            tempsend.ConstructAsFriendRequest(user, connectedplayer, out CutomMessageParsedSuccessfully);
                            if (CutomMessageParsedSuccessfully)
                            {
                                user.pendingsandablemessages.AddSendableMessage(tempsend);
                            }
                        }
                    }
                }

                // A new list replaces the drained one, so each holder is applied only once.
                socialsForFriendCodes = new List<SocialPairListHolder>();
                return true;
            }
            else if (FriendCodeError != ServerCommunicationErrorType.None)
            {
                ServerResultsEntry Containsresult = new ServerResultsEntry(CurrentServerRequestType.GettingFriendByFriendCode,
                   FriendCodeError);

                ServerRequestPublicStatue.serversresults.Add(Containsresult);

                if (FriendCodeError != ServerCommunicationErrorType.SUCCESS)
                {
                    return true;
                }
            }

            return false;
        }

        // callback
        internal static void FriendsReturnedFromServer_WithFriendCode(  string DisplayName, string FriendCode,
            string SelvanexID, ServerCommunicationErrorType errorcode)
        {
            // True means add: it turns false only when a queued holder already has this Selvanex
            // id. A second SUCCESS callback for the same id therefore adds no duplicate holder.
            bool UIDAlreadyexists = true;

            // Stored before the success check, so the update pass also sees failures.
            FriendCodeError = errorcode;

            if (FriendCodeError == ServerCommunicationErrorType.SUCCESS)
            {
                for (int c = 0; c < socialsForFriendCodes.Count; c++)
                {
                    if (socialsForFriendCodes[c].AlreadyHasThisUID(SocialType.Selvanex, SelvanexID, DisplayName, false) == true)
                    {
                        UIDAlreadyexists = false;
                    }
                }

                if (UIDAlreadyexists)
                {
                    SocialPairListHolder pairs = new SocialPairListHolder();
                    // Each found player gets both a Selvanex pair and a friend-code pair, which
                    // the update pass reads back.
                    pairs.AddSocialType(SocialType.Selvanex, DisplayName, SelvanexID, "", true, null, false);
                    pairs.AddSocialType(SocialType.FriendCode, DisplayName, FriendCode, "", true, null, false);

                    socialsForFriendCodes.Add(pairs);
                }
            }
        }

    }
}
