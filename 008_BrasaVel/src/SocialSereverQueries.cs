using System;
using System.Collections.Generic;

namespace BrasaVel.ServerQuery
{
    partial class SocialSereverQueries
    {
        /// <summary>
        /// Cache of names returned by the server, keyed by UID, shared across instances. It is
        /// drained and replaced by ScrubNames, so entries live only until the next scrub.
        /// </summary>
        static List<SocialPair> NamesRetrieved = new List<SocialPair>();
        public static void GetFriendList(string pixId)
        {
            ServerQuery.GetFriends q = new ServerQuery.GetFriends();

            // Every id sent to the server gets the Selvanex ("PIX|") prefix here. Callers pass the
            // bare id, and passing an already prefixed one would prefix it twice.
            q.p = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, pixId);

            // The reply is routed to GotPartyListListFromServer. A friend list therefore lands in
            // serverreturnedparties as a party holder.
            new ServerQuery.DoGetFriends(GotPartyListListFromServer, q);
        }
        
        public delegate void Del_GotPartyListFromServer(List<string> SelvanexUIDs, List<string> DisplayNames, Spring.Comms.PartyType _partyType, Server.ServerRequestErrorType err);

        
        #region generic server related calls

        public delegate void DEL_DoDeleteRequestCallBack(Server.ServerRequestErrorType error);

        /// <summary>
        /// The deletion type is sent as its integer value, so the enum order must match what the
        /// server expects. The ids are sent as given, without the Selvanex ("PIX|") prefix.
        /// </summary>
        internal static void DoDeleteRequest(DEL_DoDeleteRequestCallBack callback, ServerQuery.DeletionRequests.TypeOfDeletion _typeOfDelete, string _PixID, string _SubAccountID)
        {

            new ServerQuery.DoDeleteFromServer(new ServerQuery.DeleteFromServer()
            {
                t = (int)_typeOfDelete,
                p = _PixID,
                s = _SubAccountID
            },
            callback);
        }
        #endregion
        // Structure to hold responses from server for both get and set name.

        #region UpdateName
        // Send name to server
        public static void ServerCall_UpdateName(string SelvanexUID, string newName)
        {
            ServerQuery.UpdateName request = new ServerQuery.UpdateName();
            request.n = newName;
            // The prefix goes on the id only. The name is sent as typed.
            request.i = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, SelvanexUID);
            new ServerQuery.DoUpdateNameRequest(ServerResponseToUpdateName, request);
        }

        public delegate void DEL_ServerResponseToUpdateName(Server.ServerRequestResponse resp);
        #endregion

        #region ServerResponse_SetName

        //  handle response
        public static void ServerResponseToUpdateName(BrasaVel.Server.ServerRequestResponse resp)
        {
            ServerQuery.userNames.SetDisplayName.SetNameResponse.error = resp.error;
            ServerQuery.userNames.SetDisplayName.SetNameResponse.IsWaitingForServer = false;
        }
        #endregion

        #region GetDisplayName

        /// <summary>
        /// Requests the name only when the friend has a Selvanex pair. Friends known only
        /// through other socials get no lookup.
        /// </summary>
        public void GetDisplayName(Friends.ConnectedPlayer friend)
        {
            bool hasit;
            SocialPair P = friend.socialdata.GetThisSocialPair(Spring.Comms.SocialType.Selvanex, out hasit);
            if (hasit)
            {

                ServerCall_GetName(GotDisplayNameFromServer, P.UID);
            }



        }
        #endregion
        #region GetPlayerDisplayName

        public static void GetPlayerDisplayName(string pixid)
        {

            ServerQuery.GetName q = new ServerQuery.GetName();

            q.p = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, pixid);

            new ServerQuery.DoGetNameRequest(ServerResponseToGetPlayerName, q);
        }

        /// <summary>
        /// Writes error and name before clearing IsWaitingForServer, so anything polling the flag
        /// reads a complete result.
        /// </summary>
        public static void ServerResponseToGetPlayerName(Server.ServerRequestResponse resp)
        {
            ServerQuery.userNames.GetOwnDisplayName.GetNameResponse.error = resp.error;
            ServerQuery.userNames.GetOwnDisplayName.GetNameResponse.DisplayNameRetrieved = resp.displayName;
            ServerQuery.userNames.GetOwnDisplayName.GetNameResponse.IsWaitingForServer = false;
        }
        #endregion
        // sever call
        public void ServerCall_GetName(Del_GotFriendName _Del_GotFriendName, string SelvanexUID)
        {

            ServerQuery.GetName q = new ServerQuery.GetName();

            q.p = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, SelvanexUID);

            new ServerQuery.DoGetNameRequest(ServerResponseToGetName, q);
        }

        public delegate void DEL_ServerResponseToGetName(Server.ServerRequestResponse resp);

        //  handle response
        public void ServerResponseToGetName(Server.ServerRequestResponse resp)
        {
            GotDisplayNameFromServer(resp.pixId, resp.displayName, resp.error);
        }

        public delegate void Del_GotFriendName(string SelvanexUID, string Name, Server.ServerRequestErrorType error);
        /// <summary>
        /// Adds at most one entry per UID. A ghosted id is dropped, and any other error stores the
        /// literal "null" as the name, which ScrubNames then skips.
        /// </summary>
        public void GotDisplayNameFromServer(string SelvanexUID, string Name, Server.ServerRequestErrorType error)
        {
            bool alreadyhassocialpair = false;
            // The loop has no break, so it keeps scanning after a match. The result is the same
            // either way.
            for (int i = 0; i < NamesRetrieved.Count; i++)
            {
                if (NamesRetrieved[i].UID == SelvanexUID)
                {
                    alreadyhassocialpair = true;


                }
            }
            if (!alreadyhassocialpair)
            {
                if (error == Server.ServerRequestErrorType.NoError_EverythingIsGreat)
                {

                    NamesRetrieved.Add(new SocialPair(Spring.Comms.SocialType.Selvanex, SelvanexUID, Name, ""));
                }
                else if (error == Server.ServerRequestErrorType.PixID_Ghosted)
                {
                }
                else
                {
                    NamesRetrieved.Add(new SocialPair(Spring.Comms.SocialType.Selvanex, SelvanexUID, "null", ""));
                }
            }
        }



        /// <summary>
        /// PixBox are message boxs that other users can send you, that you want to recieve first before you are done signing in
        /// </summary>
        /// <param name="pixID"></param>
        #region PixBox

        public void TryToGetPixBoxMessages(string pixID, List<string> DeleteTheseMessages)
        {
            ServerCall_GetPixMessage(pixID, OnServerRespondedToPixBoxMessageQuery, DeleteTheseMessages);
        }


        public void ServerCall_GetPixMessage(string pixID, DEL_ServerRespondedToPixBoxMessageQuery callback, List<string> DeleteTheseMessages)
        {

            new ServerQuery.DoGetInbox(new ServerQuery.GetInbox()
            {
                i = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, pixID),
                r = DeleteTheseMessages
            },
            callback);


        }
        public delegate void DEL_ServerRespondedToPixBoxMessageQuery(List<Spring.Comms.PixPackage> _pixmessage, Server.ServerRequestErrorType _error, List<string> DeleteThisMessages);
        /// <summary>
        /// what to do with a message from another user, basically just call a static function to 
        /// store messages.
        /// </summary>
        /// <param name="_pixmessage"></param>
        /// <param name="_error"></param>
        public void OnServerRespondedToPixBoxMessageQuery(List<Spring.Comms.PixPackage> _pixmessage, Server.ServerRequestErrorType _error, List<string> DeleteTheseMessages)
        {

            // Prefixes are stripped only on success with a list present. Failed or null replies
            // are still forwarded so the request manager can settle.
            if (_error == Server.ServerRequestErrorType.NoError_EverythingIsGreat && _pixmessage != null)
            {
                for (int i = 0; i < _pixmessage.Count; i++)
                {

                    _pixmessage[i].SID = Spring.Comms.SocialTypes.StripPrepend(_pixmessage[i].SID);
                }

            }

            ServerQuery.PixBoxStuff.PixBoxRequestManager.ServerResponded(_pixmessage, _error, DeleteTheseMessages);
        }
        #endregion PixBox

        // Send Message to another Selvanex User
        #region SendMessageToOtherUser

        public static void TryToSendSelvanexMessageToOtherUser(Spring.Comms.PixPackage pxipackage, string UIDtoSendTo)
        {
            ServerCallSendMessageToOtherUser(pxipackage, UIDtoSendTo);
        }

        public delegate void DEL_ServerRespondedToSendMessageToOtehrUser(Server.ServerRequestErrorType _error);
        
        /// <summary>
        /// Reports success without contacting the server, for offline runs.
        /// </summary>
        public static void MockServerCallSendMessageToOtherUser(Spring.Comms.PixPackage pxipackage, string UIDtoSendTo, DEL_ServerRespondedToSendMessageToOtehrUser outdelegate)
        {

            outdelegate(Server.ServerRequestErrorType.NoError_EverythingIsGreat);
        }
        public static void ServerCallSendMessageToOtherUser(Spring.Comms.PixPackage pixpackage, string UIDtoSendTo)
        {

            new ServerQuery.DoPushToInboxRequest(new ServerQuery.PushToInbox()
            {
                p = pixpackage,
                r = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, UIDtoSendTo)

            },
            new DEL_ServerRespondedToSendMessageToOtehrUser(ServerRespondedTpoSendMessageToOtehrUser));

        }





        /// <summary>
        /// Sets the error before clearing the waiting flag, so pollers read it already filled in.
        /// </summary>
        public static void ServerRespondedTpoSendMessageToOtehrUser(Server.ServerRequestErrorType errortype)
        {
            ServerQuery.PixBoxStuff.SendMessageUpdater.response.error = errortype;
            ServerQuery.PixBoxStuff.SendMessageUpdater.response.IsWaitingForSever = false;
        }
        #endregion


        /// <summary>
        /// If we reveive names back from the server, 
        /// we want to clear them out of the messages and nto save them into our stored list of user names.
        /// This is because the list of users may notbe filled out yet when initially receiving these names.
        /// so for memory realtime reasons, we clear them at the earliist point.
        /// We could if need be cache names we have already recieved to save on bandwith later.
        /// Basiclaly we dont want to store the name at a time like this becuase when it is retrieved, all the friends wont be sorted yet.
        /// </summary>
        #region ScrubNames
        
        public static bool ScrubNames(Friends.ConnectedPlayers friendslist, User.SocialPairListHolder socialpaircontainer, UserData user)
        {
            if (NamesRetrieved.Count > 0)
            {
                for (int i = 0; i < NamesRetrieved.Count; i++)
                {

                    // Skips the "null" placeholder stored for failed lookups, as well as empty
                    // names.
                    if (NamesRetrieved[i].GetDisplayName() != "null" && !string.IsNullOrEmpty(NamesRetrieved[i].GetDisplayName()))
                    {
                        // Both branches update the friends list the same way. The call is kept for
                        // whatever AlreadyHasThisUID does to the container.
                        if (socialpaircontainer.AlreadyHasThisUID(NamesRetrieved[i].GetThisSocialtype(), NamesRetrieved[i].UID, NamesRetrieved[i].GetDisplayName(), false))
                        {

                            friendslist.UpdateDisplayName(NamesRetrieved[i].UID, NamesRetrieved[i].GetThisSocialtype(), NamesRetrieved[i].GetDisplayName(), true);
                        }
                        else
                        {
                            friendslist.UpdateDisplayName(NamesRetrieved[i].UID, NamesRetrieved[i].GetThisSocialtype(), NamesRetrieved[i].GetDisplayName(), true);
                        }

                    }
                }
                // A fresh list is assigned, not cleared, so a reference held elsewhere keeps the
                // old entries.
                NamesRetrieved = new List<SocialPair>();
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Party results pile up here, one holder per response. Nothing in this file removes them.
        /// </summary>
        internal static List<Party.ServerReturendPartyHolder> serverreturnedparties = new List<Party.ServerReturendPartyHolder>();



        internal static void GetPartyFromServer(Spring.Comms.PartyType _partyType, string pixid, string clanid)
        {
            ServerCall_GetParty(_partyType, pixid, clanid);
        }

        internal static void GetListOfPartiesFromServer(int numberOfEntries)
        {


            new ServerQuery.DoGetListOfPartiesForBrowsing(new ServerQuery.GetListOfParties()
            {
                n = numberOfEntries
            }, GotListofPartiesFromServer);
        }



        public static void GotListofPartiesFromServer(ServerQuery.Party.ServerRespondedToGetListOfPartyRequest resp)
        {

        }
        /// <summary>
        /// Wraps the four reply values in one holder so the consumer gets them together.
        /// </summary>
        public static void GotPartyListListFromServer(List<string> SelvanexUIDs, List<string> DisplayNames, Spring.Comms.PartyType _partyType, Server.ServerRequestErrorType error)
        {

            // Packge the return paramters in an object holder

            serverreturnedparties.Add(new Party.ServerReturendPartyHolder(SelvanexUIDs, DisplayNames, _partyType, error));
        }
        ///<summary>
        /// Called  when the server has given the requested party data back.
        ///</summary>
        public static void ServerResponseToGetParty(Server.ServerRequestResponse resp)
        {
            // The integer party type from the server is cast straight to PartyType, so both sides
            // must use the same numbering.
            GotPartyListListFromServer(resp.pixIds, resp.friendDisplayNames, (Spring.Comms.PartyType)resp.partyType, resp.error);
        }
        ///<summary>
        /// Handle response
        ///</summary>
        public static void ServerResponseToAddOrUpdateParty(Server.ServerRequestResponse resp)
        {



        }
        public delegate void DEL_ServerResponseToGetParty(Server.ServerRequestResponse resp);
        public delegate void DEL_ServerResponseToAddOrUpdateParty(Server.ServerRequestResponse resp);

        public delegate void DEL_ServerRespondedToChangePartyName(ServerQuery.Party.ServerRespondedToChangePartyNameRequest resp);
        public delegate void DEL_ServerRespondedToCreateParty(ServerQuery.Party.ServerRespondedToCreatePartyRequest resp);
        public delegate void DEL_ServerRespondedToExitParty(ServerQuery.Party.ServerRespondedToExitPartyRequest resp);
        public delegate void DEL_ServerRespondedToFindPartyById(ServerQuery.Party.ServerRespondedToSearchPartyByIDRequest resp);
        public delegate void DEL_ServerRespondedToGetUserParty(ServerQuery.Party.ServerRespondedToGetPartyRequest resp);
        public delegate void DEL_ServerRespondedToJoinParty(ServerQuery.Party.ServerRespondedToJoinPartyRequest resp);
        public delegate void DEL_ServerRespondedToKickUserFromParty(ServerQuery.Party.ServerRespondedToKickUserFromPartyRequest resp);
        public delegate void DEL_ServerRespondedToLeaveParty();
        public delegate void DEL_ServerRespondedToUpdateUserRole(ServerQuery.Party.ServerRespondedToUpdateUserRoleRequest resp);

        public delegate void DEL_ServerRespondedToGetListOfClanForBrowsing(ServerQuery.Party.ServerRespondedToGetListOfPartyRequest resp);

        public delegate void DEL_ServerResponseToGetOwnFCode(Server.ServerRequestResponse resp);
        public delegate void DEL_ServerResponseToGetSocialDataFromFB(Server.ServerRequestResponse resp);



        #region Friendship Connection
        // Request all SelvanexUIDs we are going to use for friends in our friends list.
        public static void GetFriendsSelvanexUIDFromSecondaryAccount(Spring.Comms.SocialType SubAccount, string UID)
        {
            ServerCall_GetSelvanexUIDFromSubAccount(ServerRespondedToGetPixIDFromSubAcoount, SubAccount, UID);
        }

        public static void MockServerCall_GetSelvanexUIDFromSubbacount(DEL_ServerRespondedToGetPixIDFromSubAcoount outdelegate, Spring.Comms.SocialType SubAccount, string UID)
        {

        }
        public static void ServerCall_GetSelvanexUIDFromSubAccount(DEL_ServerRespondedToGetPixIDFromSubAcoount outDelegate, Spring.Comms.SocialType SubAccount, string UID)
        {

            new ServerQuery.DoGetPixIDFromSubAccount(new ServerQuery.GetPixIDFromSubAccount()
            {
                t = SubAccount,
                i = Spring.Comms.SocialTypes.PrependReturn(SubAccount, UID)
            },
            ServerRespondedToGetPixIDFromSubAcoount);
        }

        public delegate void DEL_ServerRespondedToGetPixIDFromSubAcoount(ServerQuery.Friend.GetPixIDFromSubaccountResponse pixIDResponse);
        public static void ServerRespondedToGetPixIDFromSubAcoount(BrasaVel.ServerQuery.Friend.GetPixIDFromSubaccountResponse IDresponse)
        {
            ServerQuery.Friend.FriendPendingPixonas.ServerResponded(IDresponse);
        }
        #endregion

        #region Get friends with friendcode
        // this is an example of calling the ServerCallGetFriendFromCode function,
        // and ServerCallGetFriendFromCode calling server, and then receiving response.


        // This gets a friend by then entering friend code in the friends Pop up.

        public static void GetFriendWithFriendCode(string FriendCode)
        {
            // Check errors of clear if already were waiting for server before this call
            ServerQuery.Friend.ServerFriends.FriendCodeError = ServerCommunicationErrorType.None;


            ServerCallGetFriendFromCode(FriendCode);
        }


        internal static void ServerCallGetFriendFromCode(string FriendCode)
        {
            // We use - ServerCallGetFriendFromCode to find out if a player`exists
            // then we use this thing to send a friend request through the server to that player.

            ServerQuery.GetFriendFromCode q = new ServerQuery.GetFriendFromCode();

            q.f = FriendCode;
            new ServerQuery.DoGetFriendFromCodeRequest(ServerResponseToGetFriendCode, q);
        }

        public delegate void DEL_ServerResponseToGetFriendCode(Server.ServerRequestResponse resp);

        public static void ServerResponseToGetFriendCode(Server.ServerRequestResponse resp)
        {
            // Only a successful reply carries data. Not-found and every other error pass nulls
            // with a distinct code.
            if (resp.error == Server.ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                GotFriendFromFriendCode(resp.friendCode, resp.displayName, resp.pixId, ServerCommunicationErrorType.SUCCESS);
            }
            else if (resp.error == Server.ServerRequestErrorType.FriendCode_NotFound)
            {
                GotFriendFromFriendCode(null, null, null, ServerCommunicationErrorType.NotFound);
            }
            // otherwise its an error.
            else
            {
                GotFriendFromFriendCode(null, null, null, ServerCommunicationErrorType.UnknownError);
            }
        }
        public delegate void Del_GotFriendFromFriendCode(string FriendCode, string DisplayName, string SelvanexUID, ServerCommunicationErrorType errorcode);

        // called ssearrching thru freinds from code for ones with friendcode just entered
        public static void GotFriendFromFriendCode(string FriendCode, string DisplayName, string SelvanexUID, ServerCommunicationErrorType errorcode)
        {
            BrasaVel.ServerQuery.Friend.ServerFriends.FriendsReturnedFromServer_WithFriendCode(DisplayName, FriendCode, SelvanexUID, errorcode);
        }

        #endregion

        #region CreateRequestToAddOrRegisterSubAccounts
        internal static void ServerCall_RegisterSubAccount(Spring.Comms.SocialType inSocialTypeToRegister, string UIDOfSocialType, string aTokenOfSocialType, string PixUID)
        {
            ServerQuery.RegisterAccountRequest q = new ServerQuery.RegisterAccountRequest();
            q.socialTypeToAdd = inSocialTypeToRegister;
            q.selvanexID = PixUID;
            // A null or empty id is sent as "" and is not prefixed, so the server generates a new
            // Selvanex id.
            if (!string.IsNullOrEmpty(PixUID))
            {

                q.selvanexID = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, PixUID);
            }
            else
            {
                q.selvanexID = ""; // to tesll server that we dont support this and to just gnerate a selvanexID
            }

            q.accessToken = aTokenOfSocialType;
            q.subAccountID = Spring.Comms.SocialTypes.PrependReturn(inSocialTypeToRegister, UIDOfSocialType);

            new ServerQuery.DoRegisterAccount(q, ServerResponseToRegisterAccount);
        }


        public static void ServerResponseToRegisterAccount(ServerQuery.SubAccounts.SubAccountServerResponse resp)
        {
            ServerQuery.SubAccounts.SubAccountRegistration.AddResult(resp);
        }


        #endregion




        // Selvanex User Account Merge Calls




        #region CheckIfSelvanexUIDExisitsonServer


        public void GetExisitingAccountFromServer(string SelvanexUID, Spring.Comms.SocialType socialtyperequested)
        {
            // Saves the arguments so a failed ghost request can repeat this lookup.
            LastSelvanexUID = SelvanexUID;
            Lastsocialtyperequested = socialtyperequested;
            new ServerQuery.DoGetExisitngAccount(new ServerQuery.GetAccount()
            {
                p = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, SelvanexUID),
                s = socialtyperequested
            }, ServerResponseGetExisiting);
        }


        //	Called by the server when the existing selvanexUID has been retreived.
        //	This Func just listens for the reply, hadnling is done by the framework
        /// <summary>
        /// responses from the PixID check server.
        /// </summary>
        public delegate void DEL_ServerResponse_GetExisiting(Server.ServerRequestResponse resp);

        public void ServerResponseGetExisiting(Server.ServerRequestResponse resp)
        {
            User.SecondaryAccountRequests.StoreSecondaryAccount(resp.pixId, resp.socialType,resp.gameId, resp.error);

        }
        #endregion

        #region DoGhostAccount

        public void ServerCallDoGhostAccount(string LocalPixID, string ServerReturnedPixIDWeWillSwitchTo, string CurrentFriendCode)
        {
            new ServerQuery.DoGhostAccountRequest(new ServerQuery.GhostAccount()
            {
                o = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, LocalPixID),
                n = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Selvanex, ServerReturnedPixIDWeWillSwitchTo),
                f =  CurrentFriendCode
            },
            ServerResponseToGhostAccount);
        }

        public delegate void DEL_ServerResponseToGhostAccount(Server.ServerRequestResponse resp);

        public void ServerResponseToGhostAccount(Server.ServerRequestResponse resp)
        {



            // On failure, repeats the existing-account lookup while the counter is below 4, so up
            // to four retries. After that, an alert reports sign-in failure.
            if (resp.error != Server.ServerRequestErrorType.NoError_EverythingIsGreat)
            {


                if (AccountConflict.AccountConflictStatus.GhostRetryCounter < 4)
                {

                    AccountConflict.AccountConflictStatus.GhostRetryCounter++;
                    GetExisitingAccountFromServer(LastSelvanexUID, Lastsocialtyperequested);
                }
                else
                {
                    // cancel sign in from side of app.
                    TRC_Helper.TRC_Main.CreateAlert(TRC_Helper.MessageRenderer.Alert.AlertType.SignInFailed, "", "");
                }
            }
            else
            {
                // Reached only on success.
                ServerQuery.ServerQueryManager.AccountResolved();
            }
        }

        #endregion


        //
        // Leaderboards and Achievements
        //

        #region AddorUpdateLeaderboards
        private static string LastSelvanexUID;

        private static Spring.Comms.SocialType Lastsocialtyperequested;

        public delegate void DEL_ServerRespondedToAddOrUpdateLeaderboard(ServerQuery.Leaderboard.AddOrUpdateLeaderboardRequestResponse resp);

        /// <summary>
        /// The values are sent unchanged, with no prefix on id, unlike the account calls above.
        /// </summary>
        public void ServerCallAddOrUpdateLeaderboard(string id, string name, int score, string cs)
        {
            ServerQuery.AddOrUpdateLeaderboard q = new ServerQuery.AddOrUpdateLeaderboard();
            q.i = id;
            q.n = name;
            q.s = score;
            q.c = cs;

            new ServerQuery.DoAddOrUpdateLeaderboard(ServerRespondedToAddOrUpdateLeaderboard, q);
        }
        #endregion

        #region GetLeaderboard

        /// <summary>
        /// startingIndex and numEntriesToRetrieve are passed to the server unchecked.
        /// </summary>
        public void ServerCallGetLeaderboard(string id, int numEntriesToRetrieve, int startingIndex, ServerQuery.LeaderboardType type, List<string> idsToGet)
        {
            ServerQuery.GetLeaderboard q = new ServerQuery.GetLeaderboard();
            q.i = id;
            q.n = numEntriesToRetrieve;
            q.s = startingIndex;
            q.t = type;
            q.g = idsToGet;
            new ServerQuery.DoGetLeaderboard(ServerRespondedToGetLeaderboard, q);
        }

        public delegate void DEL_ServerRespondedToGetLeaderboard(ServerQuery.Leaderboard.GetLeaderboardRequestResponse resp);
        #endregion
    }
}
