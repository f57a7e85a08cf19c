/*
 * Fetches the user's own friend code from the server and writes it into a UserData.
 * GetOwnFriendCode sets IsWaiting and starts a DoGetOwnFriendCodeRequest, whose callback stores
 * the reply and clears IsWaiting. The caller then polls UpdateGetOwnFriendCodeManager, which
 * returns false while the request is pending and true once it has applied the result. Both fields
 * are static, so every instance shares one pending request and one stored reply. On success the
 * FriendCode pair is created or updated; during an account conflict refresh the
 * AccountConflictStatus flags are set either way.
 */
using Spring.Comms;
using BrasaVel.AccountConflict;

namespace BrasaVel.ServerQuery
{
    class GetOwnFriendCodeManager
    {
        static BrasaVel.Server.ServerRequestResponse response;
        static bool IsWaiting = false;
        
        public void GetOwnFriendCode(UserData UserToGetCodeFor, bool forConflictRefresh = false)
        {
            bool hasOwnFriendCode = false;
            UserToGetCodeFor.GetThisSocialPair(SocialType.FriendCode, out hasOwnFriendCode);

            // PIX UID NOT AVAILABLE, RETURN FAILURE
            bool foundPixUID = false;
            // Without a Selvanex pair there is no ID to send, so the method returns without
            // setting IsWaiting.
            SocialPair sImp = UserToGetCodeFor.GetThisSocialPair(SocialType.Selvanex, out foundPixUID);
            if (!foundPixUID)
            {
                return;
            }

            IsWaiting = true;

            GetOwnFriendCode toGet = new GetOwnFriendCode();
            // The Selvanex UID is sent with its type prefix added by PrependReturn.
            toGet.i = SocialTypes.PrependReturn(SocialType.Selvanex, sImp.UID);

            new DoGetOwnFriendCodeRequest(ServerResponseToGetFriendCode, toGet);
        }

        void ServerResponseToGetFriendCode(Server.ServerRequestResponse resp)
        {
            response = resp;
            IsWaiting = false;
        }

        public bool UpdateGetOwnFriendCodeManager(UserData user)
        {
            if (!IsWaiting)
            {
                if (response.error == Server.ServerRequestErrorType.NoError_EverythingIsGreat)
                {
                    bool hasOwnFriendCode = false;
                    SocialPair sImp =  user.GetThisSocialPair(SocialType.FriendCode, out hasOwnFriendCode);
                    if (hasOwnFriendCode)
                    {
                        // A save is flagged only when the stored code differs from the server's,
                        // so an unchanged code causes no save.
                        if (sImp.UID != response.friendCode)
                        {
                            sImp.UID = response.friendCode;

                            user.ThisUserWantsToSave = true;
                        }
                    }
                    else
                    {
                        user.ThisUserWantsToSave = true;

                        user.AddSocialType(SocialType.FriendCode, "", response.friendCode, "");
                    }
                    
                    if (AccountConflictStatus.AccountNeedsToRefreshData)
                    {
                        AccountConflictStatus.FriendCodeRefreshed = true;
                        AccountConflictStatus.IsRefreshing = false;
                    }
                }
                else
                {
                    if (AccountConflictStatus.AccountNeedsToRefreshData)
                    {
                        AccountConflictStatus.FriendCodeRefreshed = false;
                        AccountConflictStatus.IsRefreshing = false;
                    }
                }
                // True means the stored reply has been applied to the user.
                return true;
            }

            return false;
        }
    }
}
