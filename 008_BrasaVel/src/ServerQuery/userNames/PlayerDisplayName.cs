using System;
using System.Collections.Generic;
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.userNames
{
    class PlayerDisplayName
    {
        public String PlayerPIXUID;
        public String DisplayName;
        
        public PlayerDisplayName(String NewName, String PIXID)
        {
            PlayerPIXUID = PIXID;
            DisplayName = NewName;            
        }
    }

    class ServerResponseToSetDisplayName
    {
        public bool IsWaitingForServer;
        public ServerRequestErrorType error;
    }

    class SetDisplayName
    {        
        internal static ServerResponseToSetDisplayName SetNameResponse;

        public static void DoDisplayNameRequest(PlayerDisplayName playerdisplayname)
        {
            SetNameResponse = new ServerResponseToSetDisplayName();
            
            SetNameResponse.IsWaitingForServer = true;
            SocialSereverQueries.ServerCall_UpdateName(playerdisplayname.PlayerPIXUID, playerdisplayname.DisplayName);
        }

        public static bool UpdateSetDisplayName(UserData user)
        {
            if (SetNameResponse.IsWaitingForServer)
            {
                return false;
            }

            if (SetNameResponse.error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                user.socialpaircontainer.DisplayNameHasBeenUploadedToServer = true;
                user.ThisUserWantsToSave = true;

                if (SocialManagerMain.UsingPixBox)
                {
                    for (int c = 0; c < user.connectedPlayers.connectedplayers.Count; c++)
                    {
                        BrasaVel.PixBox.Messages.SendableMessageFromClient tempsend = new PixBox.Messages.SendableMessageFromClient();

                        bool CutomMessageParsedSuccessfully = false;
                        bool ConnectedPlayerValid = false;
                        SocialPair othersocialpair = user.connectedPlayers.connectedplayers[c].socialdata.GetThisSocialPair(Spring.Comms.SocialType.Selvanex, out ConnectedPlayerValid);

                        if (ConnectedPlayerValid)
                        {
                            List<Spring.Comms.PartyType> partytypes;
                            bool shareparty = user.Partylists.GetPartiesContainingThisUser(othersocialpair.UID, out partytypes);
                            if (partytypes.Count > 0)
                            {
                                tempsend.ConstructNameChange(user, user.connectedPlayers.connectedplayers[c], out CutomMessageParsedSuccessfully);
                                if (CutomMessageParsedSuccessfully)
                                {
                                    user.pendingsandablemessages.AddSendableMessage(tempsend);
                                }
                            }
                        }
                    }
                }

                ServerResultsEntry newResult = new ServerResultsEntry(CurrentServerRequestType.SettingDisplayName, ServerCommunicationErrorType.SUCCESS);
                ServerRequestPublicStatue.serversresults.Add(newResult);
#if DEBUG
                System.Diagnostics.Debug.WriteLine("!!!! PIX DISPLAY NAME SAVED ON Local And SERVER!!!!");
#endif
            }
            else
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("!!!!! Display name failed to upload to server!! - reason: " + SetNameResponse.error.ToString() + " !!!!!!!");
#endif
                ServerResultsEntry newResult = new ServerResultsEntry(CurrentServerRequestType.SettingDisplayName, ServerCommunicationErrorType.UnknownError);
                ServerRequestPublicStatue.serversresults.Add(newResult);

                user.socialpaircontainer.DisplayNameHasBeenUploadedToServer = false;
            }

            return true;
        }
    }

    class GetOwnDisplayName
    {
        internal static ServerResponseToGetOwnDisplayName GetNameResponse;

        public static void DoGetOwnDisplayNameRequest(String pixid)
        {
            GetNameResponse = new ServerResponseToGetOwnDisplayName();
            GetNameResponse.IsWaitingForServer = true;
            SocialSereverQueries.GetPlayerDisplayName(pixid);
        }

        public static bool UpdateGetOwnDisplayName(UserData user)
        {
            if (GetNameResponse.IsWaitingForServer)
            {
                return false;
            }

            if (GetNameResponse.error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                bool valid;
                SocialPair oldpair = user.GetThisSocialPair(Spring.Comms.SocialType.Selvanex, out valid);
                 user.socialpaircontainer.PrimaryDisplayName = GetNameResponse.DisplayNameRetrieved;
                 user.socialpaircontainer.DisplayNameHasBeenUploadedToServer = true;
                 user.ThisUserWantsToSave = true;

                 if (BrasaVel.AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData)
                 {
                     BrasaVel.AccountConflict.AccountConflictStatus.DisplayNameRefreshed = true;
                     BrasaVel.AccountConflict.AccountConflictStatus.IsRefreshing = false;
                 }

#if DEBUG
                System.Diagnostics.Debug.WriteLine("!!!! PIX DISPLAY NAME uPDATED!!!!");
#endif
            }
            else if (GetNameResponse.error == ServerRequestErrorType.NoInternet || 
                     GetNameResponse.error == ServerRequestErrorType.ServerTimeOut)
            {
                 if (BrasaVel.AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData)
                 {
                     BrasaVel.AccountConflict.AccountConflictStatus.DisplayNameRefreshed = false;
                     BrasaVel.AccountConflict.AccountConflictStatus.IsRefreshing = false;
                 }
            }
            else if (GetNameResponse.error == ServerRequestErrorType.FailedToParseServerJSON)
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("!!!!!!!Error - Server Responded with invalid JSON - Get OWN display Name !!!!");
#endif
                 if (BrasaVel.AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData)
                 {
                     BrasaVel.AccountConflict.AccountConflictStatus.DisplayNameRefreshed = false;
                     BrasaVel.AccountConflict.AccountConflictStatus.IsRefreshing = false;
                 }
            }
            else
            {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("!!!!! getting own display name from server failed!! - reason: " + GetNameResponse.error.ToString() + " !!!!!!!");
#endif
                 if (BrasaVel.AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData)
                 {
                     BrasaVel.AccountConflict.AccountConflictStatus.DisplayNameRefreshed = false;
                     BrasaVel.AccountConflict.AccountConflictStatus.IsRefreshing = false;
                 }
            }

            return true;
        }
    }

    class ServerResponseToGetOwnDisplayName
    {
        public bool IsWaitingForServer;
        public ServerRequestErrorType error;
        public string DisplayNameRetrieved;
    }
}
