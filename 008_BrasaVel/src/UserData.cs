/*
 * Holds the player's social state and routes changes to the server. Adding platform accounts or
 * friends, or asking for sub-account deletions, updates the local lists and sets
 * ThisUserWantsToSave. Where needed it also starts a request through ServerQueryManager,
 * DeleteRequestManager or a request object with a callback. Friends with a known account id are
 * added at once; others wait in connectionswaitingtoBeAdded while the server looks the id up.
 * Saving is split into SaveSocials, SaveV1 and SaveV2, and each matching Load method reads its
 * fields back in the same order.
 */
using System.Collections.Generic;
using Spring.Comms;
using SEngine;
using BrasaVel.User;
using BrasaVel.User.PixBox;
using BrasaVel.User.Cheevs;
using BrasaVel.User.U_Events;
using BrasaVel.User.LStats;
using BrasaVel.Friends;
using BrasaVel.ServerQuery;
using BrasaVel.ServerQuery.Friend;
using BrasaVel.ServerQuery.DeletionRequests;
using BrasaVel.PixBox.Messages;

namespace BrasaVel
{
    /// <summary>
    /// Everything the social layer keeps about the player: their accounts, connected players and
    /// parties, PixBox messages, events, leaderboards and achievements. Requests to the server go
    /// through ServerQueryManager, whose answers come back into these fields on its update pass.
    /// </summary>
    public class UserData
    {
        public SocialPairListHolder socialpaircontainer = new SocialPairListHolder();
        public ConnectedPlayers connectedPlayers = new ConnectedPlayers();
        public PartyLists Partylists = new PartyLists();
        public PendingSendableMessages pendingsandablemessages = new PendingSendableMessages();
        public RecievedPixMessages pixmessages = new RecievedPixMessages();
        public UserEvents userEvents = new UserEvents();
        public LiveStats livestats = new LiveStats();
        public PendingConnections connectionswaitingtoBeAdded = new PendingConnections();
        public UserAchievements Achievements = new UserAchievements();
        public BrasaVel.User.Invites.PartyInvites partyInvites = new BrasaVel.User.Invites.PartyInvites();

        /// <summary>
        /// Set by most changes in this class and never cleared here.
        /// </summary>
        public bool ThisUserWantsToSave;
        /// <summary>
        /// True while at least one sub-account pair is unregistered on the server; set in
        /// AddSocialType and rebuilt in LoadSocials, since it is not saved.
        /// </summary>
        public bool HasSubAccountToRegisterOnServer;

        /// <summary>
        /// Platforms whose sign-in the player cancelled; saved together with the accounts.
        /// </summary>
        List<SocialType> SkippedSignIns = new List<SocialType>();
        /// <summary>
        /// Sub-accounts whose deletion was asked for; they stay here, and are saved in SaveV2,
        /// until RemovePendingSubAccountForDeletion drops them.
        /// </summary>
        List<SocialPair> SubAccountsForDeletion = new List<SocialPair>();

        /// <summary>
        /// The platform accounts the server links to the player's account (Selvanex itself and
        /// the friend code are not sub-accounts).
        /// </summary>
        internal static bool IsSubAccountType(SocialType socialtype)
        {
            // Decides, in AddSocialType and LoadSocials, whether an unregistered pair counts
            // toward HasSubAccountToRegisterOnServer.
            return socialtype == SocialType.GooglePlayServices || socialtype == SocialType.IOS_GameCentre ||
                socialtype == SocialType.Facebook || socialtype == SocialType.Steam || socialtype == SocialManagerMain.ThisGameSocial;
        }

        public bool GetThisUserWantsToSave()
        {
            return ThisUserWantsToSave;
        }

        public void SetThisUserWantsToSave(bool WantsToSave)
        {
            ThisUserWantsToSave = WantsToSave;
        }

        public SocialPair GetThisSocialPair(SocialType socialtype, out bool HasThisSocial)
        {
            return socialpaircontainer.GetThisSocialPair(socialtype, out HasThisSocial);
        }

        /// <summary>
        /// A platform account not yet known to the server is queued for registration.
        /// </summary>
        public void AddSocialType(SocialType socialtype, string DisplayName, string UID, string AccessToken, bool RegisteredWithServer = false)
        {
            socialpaircontainer.AddSocialType(socialtype, DisplayName, UID, AccessToken, RegisteredWithServer, this);
            // Selvanex and FriendCode pairs never raise the flag, even when unregistered.
            if (!RegisteredWithServer && IsSubAccountType(socialtype))
            {
                HasSubAccountToRegisterOnServer = true;
            }
            // Signing in to a platform clears any earlier skip, so
            // PlayerHasPreviouslySkippedThisSignIn returns false for it afterwards.
            SkippedSignIns.Remove(socialtype);
        }

        /// <summary>
        /// The player's account id, without its "PIX|" tag; valid is false before the first login.
        /// </summary>
        public string GetPixUID(out bool valid)
        {
            SocialPair pair = GetThisSocialPair(SocialType.Selvanex, out valid);
            return valid ? pair.UID : null;
        }

        /// <summary>
        /// The server moved the player to another account id: the name and friend code of the new
        /// id are fetched again, and cloud saves wait until they are in.
        /// </summary>
        public void PixIDWasChanged(string OldPixID, string NewPixID)
        {
            bool HasPix;
            SocialPair pair = GetThisSocialPair(SocialType.Selvanex, out HasPix);
            // The stored id is replaced only while it still equals OldPixID; the refresh below
            // runs for NewPixID either way.
            if (HasPix && pair.UID == OldPixID)
            {
                pair.UID = NewPixID;
            }
            // These flags are reset before the refresh is requested, so the refresh starts from a
            // cleared state and saves stay blocked through it.
            AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData = true;
            AccountConflict.AccountConflictStatus.DisplayNameRefreshed = false;
            AccountConflict.AccountConflictStatus.FriendCodeRefreshed = false;
            SocialManagerMain.BlockSaveGameDuringAccountConflict = true;
            ServerQueryManager.RefreshDisplayNameAndFriendCode(NewPixID);
            ThisUserWantsToSave = true;
        }

        #region Friends
        /// <summary>
        /// Looks a player up by friend code; the outcome is a GettingFriendByFriendCode entry in
        /// ServerRequestPublicStatue.serversresults, and on success the player is a friend.
        /// </summary>
        public void AddUserFromFriendCode(string FriendCode)
        {
            ServerQueryManager.AddUserFromFriendCode(FriendCode);
        }

        /// <summary>
        /// Asks the server for the player's own friend code, stored as the FriendCode pair; the
        /// code already known is returned meanwhile (null when none).
        /// </summary>
        public string GetOwnFriendCode(bool ForConflictRefresh)
        {
            ServerQueryManager.GetOwnFriendCode(ForConflictRefresh);
            bool HasCode;
            SocialPair pair = GetThisSocialPair(SocialType.FriendCode, out HasCode);
            return HasCode ? pair.UID : null;
        }

        /// <summary>
        /// Sets the name shown to other players and sends it to the server.
        /// </summary>
        public void SetNewDisplayName(string NewName, bool UploadToServer)
        {
            socialpaircontainer.PrimaryDisplayName = NewName;
            // Marks the new name as not uploaded; with UploadToServer false no upload starts here.
            socialpaircontainer.DisplayNameHasBeenUploadedToServer = false;
            ThisUserWantsToSave = true;
            if (UploadToServer)
            {
                ServerQueryManager.UploadDisplayName();
            }
        }

        public void GetFriendDisplayNameFromServer(ConnectedPlayer connectedplayer)
        {
            ServerQueryManager.serverqueries.GetDisplayName(connectedplayer);
        }

        /// <summary>
        /// Adds players to a party. Those known by account id join at once; platform friends join
        /// once the server has given their account id (FriendPendingPixonas).
        /// </summary>
        public void AddFriend(List<SocialPair> socialpairs, PartyType partytype, bool IsAddingFriendToFriendsList = false)
        {
            bool HasPix = false;
            SocialPair pix = null;
            // The search stops at the first Selvanex pair, and that pair's UID becomes the party
            // entry.
            for (int i = 0; i < socialpairs.Count && !HasPix; i++)
            {
                if (socialpairs[i].GetThisSocialtype() == SocialType.Selvanex)
                {
                    pix = socialpairs[i];
                    HasPix = true;
                }
            }

            if (HasPix)
            {
                // The whole list becomes one connected player, keeping the other platform ids with
                // the account id; IsAddingFriendToFriendsList is not used on this path.
                connectedPlayers.AddNewPlayerConnection(socialpairs, ref ThisUserWantsToSave, this, false);
                Partylists.AddUserToParty(pix.UID, connectedPlayers, partytype);
                if (partytype == PartyType.FriendsList)
                {
                    ServerQueryManager.UploadFriendsList();
                }
                return;
            }

            // Without an account id, each pair is queued and looked up on its own, so a Steam id
            // and a Facebook id for one player give two pending entries and two lookups.
            for (int i = 0; i < socialpairs.Count; i++)
            {
                connectionswaitingtoBeAdded.AddPendingConnection(socialpairs[i], partytype);
                ServerQueryManager.GetSelvanexUIDOfPlatformFriend(socialpairs[i], IsAddingFriendToFriendsList);
            }
        }

        /// <summary>
        /// Removes the player (by account id) from the party; a player left in no party is
        /// forgotten. With SendMessageToRemovedUser the player is told through PixBox.
        /// </summary>
        public void RemoveFriendByUID(string SelvanexUID, PartyType partytype, out bool Removed, bool SendMessageToRemovedUser)
        {
            Removed = Partylists.RemoveUserFromParty(SelvanexUID, partytype);
            // When the player was not in that party nothing else happens and no save is flagged.
            if (!Removed)
            {
                return;
            }
            List<PartyType> stillin;
            // A player still in another party keeps their connection; only a player left in no
            // party is removed.
            if (!Partylists.GetPartiesContainingThisUser(SelvanexUID, out stillin))
            {
                connectedPlayers.RemoveConnectedPlayer(SocialType.Selvanex, SelvanexUID);
            }
            if (SendMessageToRemovedUser && SocialManagerMain.UsingPixBox)
            {
                SendableMessageFromClient message = new SendableMessageFromClient();
                bool Constructed;
                message.ConstructAsFriendRemoved(this, SelvanexUID, out Constructed);
                // A message that could not be built is dropped without error.
                if (Constructed)
                {
                    pendingsandablemessages.AddSendableMessage(message);
                }
            }
            // Only friends-list changes trigger an upload here; other party types start none.
            if (partytype == PartyType.FriendsList)
            {
                ServerQueryManager.UploadFriendsList();
            }
            ThisUserWantsToSave = true;
        }
        #endregion

        #region Sub-accounts
        public void AddSubAccountForDeletionFromServer(SocialType socialtype, string UID)
        {
            // The pair is recorded even before an account id exists; the deletion request itself
            // goes out only when there is one.
            SubAccountsForDeletion.Add(new SocialPair(socialtype, UID, "", ""));
            bool HasPix;
            string pix = GetPixUID(out HasPix);
            if (HasPix)
            {
                // Both ids are tagged before sending: the player's as Selvanex, the sub-account's
                // with its own platform.
                DeleteRequestManager.DoDeleteRequest(TypeOfDeletion.SubAccount, SocialTypes.PrependReturn(SocialType.Selvanex, pix), SocialTypes.PrependReturn(socialtype, UID));
            }
            ThisUserWantsToSave = true;
        }

        public void RemovePendingSubAccountForDeletion(string UID)
        {
            // Walks backwards so RemoveAt does not skip the next entry; every pair with that UID
            // is removed, whatever its platform.
            for (int i = SubAccountsForDeletion.Count - 1; i > -1; i--)
            {
                if (SubAccountsForDeletion[i].UID == UID)
                {
                    SubAccountsForDeletion.RemoveAt(i);
                    ThisUserWantsToSave = true;
                }
            }
        }

        public void TryToGetSocialFromServer(SocialType socialtype, string SelvanexUID)
        {
            ServerQueryManager.serverqueries.GetExisitingAccountFromServer(SelvanexUID, socialtype);
        }

        public void TryToGetSocialDataFromServer(string FB_ID)
        {
            // Asks about a single Facebook id; the answer comes back to
            // GotSocialDataFromFacebookID.
            new DoGetSocialDataFromFacebookIDRequest(GotSocialDataFromFacebookID, new GetSocialDataFromFacebookID() { f = new List<string>() { FB_ID } });
        }

        void GotSocialDataFromFacebookID(Server.ServerRequestResponse resp)
        {
            // Failed or empty answers are ignored, with no retry.
            if (resp.error != Server.ServerRequestErrorType.NoError_EverythingIsGreat || resp.socialDataFromFB == null)
            {
                return;
            }
            for (int i = 0; i < resp.socialDataFromFB.Count; i++)
            {
                List<SocialPair> pairs = new List<SocialPair>();
                // Each list entry maps platforms to ids for one player; the ids pass through
                // SocialTypes.StripPrepend, and each entry becomes one connected player.
                foreach (KeyValuePair<SocialType, string> entry in resp.socialDataFromFB[i])
                {
                    pairs.Add(new SocialPair(entry.Key, SocialTypes.StripPrepend(entry.Value), "", ""));
                }
                connectedPlayers.AddNewPlayerConnection(pairs, ref ThisUserWantsToSave, this, true);
            }
        }
        #endregion

        #region Sign-in
        public void CanceledSIgnIn(SocialType socialtype)
        {
            // Skips are kept without duplicates, and a save is flagged only when one is added.
            if (!SkippedSignIns.Contains(socialtype))
            {
                SkippedSignIns.Add(socialtype);
                ThisUserWantsToSave = true;
            }
        }

        public bool PlayerHasPreviouslySkippedThisSignIn(SocialType socialtype)
        {
            return SkippedSignIns.Contains(socialtype);
        }
        #endregion

        #region Achievements
        public void SetUpAchievements(List<string> AchievementIDs, SocialType socialtype)
        {
            Achievements.SetUpAchievements(AchievementIDs, socialtype);
        }

        public void ResynchAllAchievements(SocialType socialtype, BrasaVel.Achievements.AchievementManager achievementmanager)
        {
            Achievements.ResynchAllAchievements(socialtype, achievementmanager);
        }

        public void UpdateSocials(SocialType socialtype, BrasaVel.Achievements.AchievementManager achievementmanager)
        {
            Achievements.UpdateSocials(socialtype, achievementmanager);
        }
        #endregion

        #region Save/Load
        /// <summary>
        /// The player's own accounts and skipped sign-ins.
        /// </summary>
        public void SaveSocials(Writer writer)
        {
            socialpaircontainer.SaveSocials(writer);
            // Skipped sign-ins follow the accounts as a count, then one int per SocialType value.
            writer.WriteInt("s", SkippedSignIns.Count);
            for (int i = 0; i < SkippedSignIns.Count; i++)
            {
                writer.WriteInt("s", (int)SkippedSignIns[i]);
            }
        }

        public void LoadSocials(Reader reader, int VersionNumberForLoad)
        {
            socialpaircontainer.LoadSocials(reader, VersionNumberForLoad);
            int count = 0;
            int tmpint = 0;
            reader.ReadInt("s", ref count);
            // Loading replaces the skip list rather than merging into it.
            SkippedSignIns = new List<SocialType>();
            for (int i = 0; i < count; i++)
            {
                reader.ReadInt("s", ref tmpint);
                SkippedSignIns.Add((SocialType)tmpint);
            }
            // The flag is not saved, so it is rebuilt from the loaded pairs; any unregistered
            // sub-account type sets it.
            HasSubAccountToRegisterOnServer = false;
            List<SocialPair> pairs = socialpaircontainer.GetAllAvaialbleSocialPairs();
            for (int i = 0; i < pairs.Count; i++)
            {
                if (!pairs[i].RegisteredWithServer && IsSubAccountType(pairs[i].GetThisSocialtype()))
                {
                    HasSubAccountToRegisterOnServer = true;
                }
            }
        }

        /// <summary>
        /// Connected players, parties and achievements.
        /// </summary>
        public void SaveV1(Writer writer)
        {
            // LoadV1 must read these three parts in this same order.
            connectedPlayers.SaveConnectedPlayers(writer);
            Partylists.SavePartyLists(writer);
            Achievements.SaveAchievements(writer);
        }

        public void LoadV1(Reader reader, int VersionNumberForLoad)
        {
            connectedPlayers.LoadConnectedPlayers(reader, VersionNumberForLoad);
            Partylists.LoadPartyLists(reader);
            Achievements.LoadAchievements(reader, VersionNumberForLoad);
        }

        /// <summary>
        /// PixBox messages, events and sub-accounts waiting for deletion.
        /// </summary>
        public void SaveV2(Writer writer)
        {
            pendingsandablemessages.SavePendingMessages(writer);
            pixmessages.SaveRecievedMessages(writer);
            userEvents.SaveUserEvents(writer);
            // Pending deletions are written last, as a count followed by each pair.
            writer.WriteInt("d", SubAccountsForDeletion.Count);
            for (int i = 0; i < SubAccountsForDeletion.Count; i++)
            {
                SubAccountsForDeletion[i].SaveSocialPair(writer);
            }
        }

        public void LoadV2(Reader reader)
        {
            pendingsandablemessages.LoadPendingMessages(reader);
            pixmessages.LoadRecievedMessages(reader);
            // Events are rebuilt as a new UserEvents read from the stream, replacing the current
            // object.
            userEvents = new UserEvents(reader);
            int count = 0;
            reader.ReadInt("d", ref count);
            SubAccountsForDeletion = new List<SocialPair>();
            for (int i = 0; i < count; i++)
            {
                // LoadV2 takes no version, so each pair is read with
                // SocialManagerMain.VersionNumber.
                SubAccountsForDeletion.Add(new SocialPair(reader, SocialManagerMain.VersionNumber));
            }
        }
        #endregion
    }
}
