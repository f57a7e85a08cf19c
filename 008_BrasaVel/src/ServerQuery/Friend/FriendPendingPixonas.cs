using System;
using System.Collections.Generic;
using BrasaVel.User;

using Newtonsoft.Json;
using BrasaVel.PixBox.Messages;
using Spring.Comms;
using BrasaVel.Friends;
using TRC_Helper;
using TRC_Helper.Notifications;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Friend
{
    class FriendPendingPixonas
    {
        internal static List<AddNewFriendRequest> socialsWaitingForServer = new List<AddNewFriendRequest>();

        internal static List<GetPixIDFromSubaccountResponse> SocialReturnedFromServer = new List<GetPixIDFromSubaccountResponse>();

        private static String DisplayNameRequested;

        static bool IsAddingFriendToFriendsList;

        internal static void DoRequestForFriendSelvanexID(SocialPair socialpair, bool _IsAddingFriendToFriendsList )
        {
            IsAddingFriendToFriendsList =_IsAddingFriendToFriendsList;
            SocialSereverQueries.GetFriendsSelvanexUIDFromSecondaryAccount(socialpair.GetThisSocialtype(), socialpair.UID);
            DisplayNameRequested = socialpair.GetDisplayName();            
        }

        public static bool UpdateFriendPendingPixonas(UserData userdata)
        {
            if (SocialReturnedFromServer.Count > 0)
            {
                for (int c = SocialReturnedFromServer.Count - 1; c > -1; c--)
                {
                    if (SocialReturnedFromServer[c].error != Server.ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        userdata.connectionswaitingtoBeAdded.GetThisUserAndRemoveThemFromPendingList(SocialReturnedFromServer[c]);

                        if (SocialReturnedFromServer[c].error == Server.ServerRequestErrorType.PixID_NotFound)
                        {
                            TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo(DisplayNameRequested, NotificationType.f_USER_NOT_FOUND) );
                            // username not found
#if DEBUG
                            System.Diagnostics.Debug.WriteLine("!!!HIIIII!!Username not found!!|||!!!");
#endif
                        }
                        else if (SocialReturnedFromServer[c].error == Server.ServerRequestErrorType.NoInternet)
                        {
                            TRC_Helper.TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo("No internet connection", NotificationType.f_ERROR));

                        }
                        else if (SocialReturnedFromServer[c].error == Server.ServerRequestErrorType.PixID_Ghosted)
                        {
#if DEBUG
                            System.Diagnostics.Debug.WriteLine("!!!HIIIII!!Username Ghosted!!|||!!!");
#endif
                        }

                        continue;
                    }

                    PendingConnection returnedConnection = userdata.connectionswaitingtoBeAdded.GetThisUserAndRemoveThemFromPendingList(SocialReturnedFromServer[c]);

                    bool valid;
                    if (returnedConnection != null)
                    {           
                        SocialPair mainsocial = userdata.GetThisSocialPair(Spring.Comms.SocialType.Selvanex, out valid);

                        if (mainsocial.UID == SocialReturnedFromServer[c].PixUID)
                        {
#if DEBUG
                            System.Diagnostics.Debug.WriteLine("ISLNESAME : !!!HIIIII!!Username  social isnt valid pixonID number(sane as own number) not found!!!" + SocialReturnedFromServer[c].PixUID.ToString());
#endif
                            continue;
                        }
                            List<SocialPair> socialpairstoadd = new List<SocialPair>();

                        socialpairstoadd.Add(returnedConnection.LocalSocialPair);

                        String displayname = returnedConnection.LocalSocialPair.GetDisplayName();
                        if (TRC_Main.notificationmanager != null)
                        {
                            TRC_Main.notificationmanager.AddNewNotifications(new NotificationInfo(displayname + " added successfully", NotificationType.f_ERROR));
                        }

                        String displayNameUPDATE = returnedConnection.LocalSocialPair.GetDisplayName();
                        socialpairstoadd.Add(new SocialPair(SocialType.Selvanex, SocialReturnedFromServer[c].PixUID, displayNameUPDATE, ""));

                        userdata.AddFriend(socialpairstoadd, returnedConnection.partiestoaddthisplayerto);

                        if(IsAddingFriendToFriendsList)
                        {
                            SendableMessageFromClient tempsend = new PixBox.Messages.SendableMessageFromClient();

                            bool BranchDataValid;
                            ConnectedPlayer connectedplayer = userdata.connectedPlayers.GetConnectedPlayerByID(SocialType.Selvanex, SocialReturnedFromServer[c].PixUID, out BranchDataValid);

                            if (BranchDataValid)
                            {
                                bool CutomMessageParsedSuccessfully = false;

                                tempsend.ConstructAsFriendRequest(userdata, connectedplayer, out CutomMessageParsedSuccessfully);
                                if (CutomMessageParsedSuccessfully)
                                {
                                    userdata.pendingsandablemessages.AddSendableMessage(tempsend);
                                }

                                userdata.GetFriendDisplayNameFromServer(connectedplayer);
                            }
                        }
                    }
                }

                SocialReturnedFromServer = new List<GetPixIDFromSubaccountResponse>();
                return true;
            }

            return false;
        }

        public static void ServerResponded(GetPixIDFromSubaccountResponse IDresponse)
        {
            SocialReturnedFromServer.Add(new GetPixIDFromSubaccountResponse(IDresponse));
        }
    } 

    public class GetPixIDFromSubaccountResponse
    {
        public String PixUID;
        public String OriginalUID;
        public String DisplayName;
        public SocialType OriginalSocialType;
        public ServerRequestErrorType error;

        public GetPixIDFromSubaccountResponse() { }

        public GetPixIDFromSubaccountResponse(GetPixIDFromSubaccountResponse DeepCopyThis)
        {
            PixUID = DeepCopyThis.PixUID;
            OriginalUID = DeepCopyThis.OriginalUID;
            error = DeepCopyThis.error;
            OriginalSocialType = DeepCopyThis.OriginalSocialType;
            DisplayName = DeepCopyThis.DisplayName;
        }
    }

    public class PendingFriendFromServer
    {
        public String PixUID;
        public String OriginalUID;
        public SocialType OriginalSocialType;
    }

    class AddNewFriendRequest
    {
        public SocialPair socialpair;
        public bool IsForFriendRequest;

        public AddNewFriendRequest(SocialPair _socialpair, bool _IsForFriendRequest)
        {
            socialpair = _socialpair;
            IsForFriendRequest = _IsForFriendRequest;
        }
    }

	public class FriendData {
    public String name;
    public String pid;


}
}
