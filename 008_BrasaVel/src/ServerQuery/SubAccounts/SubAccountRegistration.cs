/*
 * Queues sub-account registration replies through AddResult and applies them on the update pass.
 * For each successful reply, the social pair container records the newly registered sub-account.
 * If the server returned a game UID that differs from the local game social's UID, the old UID is
 * queued for deletion and the local pair is moved to the new UID and token. Failed replies are
 * dropped, the queue is replaced afterward, and the pass returns true when anything was queued.
 */
using System.Collections.Generic;
using BrasaVel.Server;
using Newtonsoft.Json;

namespace BrasaVel.ServerQuery.SubAccounts
{
    class SubAccountRegistration
    {
         public static List<SubAccountResponse> subaccountsretrievedfromserver = new List<SubAccountResponse>();

        public static bool  UpdateSubAccountRegistration(UserData user)
        {
            if (subaccountsretrievedfromserver.Count > 0)
            {
                for (int c = 0; c < subaccountsretrievedfromserver.Count; c++)
                {   
                    if (subaccountsretrievedfromserver[c].serverresposnse.error == ServerRequestErrorType.NoError_EverythingIsGreat)
                    {                     
                        bool valid;
                        // valid is set by this call and decides the extra Selvanex lookup below.
                        user.socialpaircontainer.JustRegsisteredThisSubAccountOnServer(subaccountsretrievedfromserver[c].serverresposnse.SocialTyoeRequested, subaccountsretrievedfromserver[c].serverresposnse.OriginalSocialTypeUID, subaccountsretrievedfromserver[c].serverresposnse.SelvanexUIDReturnedFromServer,
                                                                     subaccountsretrievedfromserver[c].serverresposnse.SelvanexAccessTokenFromServer, ref user.ThisUserWantsToSave, ref user.HasSubAccountToRegisterOnServer, out valid, user);

                        bool MainSocialValid;
                        // MainSocialValid is not checked; localsocial is read directly below.
                        SocialPair localsocial = user.socialpaircontainer.GetThisSocialPair(SocialManagerMain.ThisGameSocial, out MainSocialValid);
                        // A null or empty game UID means no switch. For example, local "x" and
                        // server "y" queues "x" for deletion and sets the pair to "y".
                        if (!string.IsNullOrEmpty(subaccountsretrievedfromserver[c].serverresposnse.GameUIDReturnedFromServer)   && 
                            localsocial.UID != subaccountsretrievedfromserver[c].serverresposnse.GameUIDReturnedFromServer)
                        {
                            // got different main uid from server
                            user.AddSubAccountForDeletionFromServer( SocialManagerMain.ThisGameSocial, localsocial.UID);
                            // The old UID was queued for deletion on the line above; after this
                            // assignment it is gone.
                            localsocial.UID = subaccountsretrievedfromserver[c].serverresposnse.GameUIDReturnedFromServer;
                            localsocial.SetAccessTokenForTheFirstTime(subaccountsretrievedfromserver[c].serverresposnse.GameIDAccessTokenFromServer);
                            // The switched pair counts as registered and the user is flagged for
                            // saving.
                            localsocial.RegisteredWithServer = true;
                            user.ThisUserWantsToSave = true;
                        }

                        if (valid)
                        {
                            bool VAlidSelvanexPair2;
                            user.socialpaircontainer.GetThisSocialPair(Spring.Comms.SocialType.Selvanex, out VAlidSelvanexPair2);
                        }

                    }
                }
                // A fresh list replaces the drained one, so each reply is applied once.
                subaccountsretrievedfromserver = new List<SubAccountResponse>();
                return true;
                
            }

            return false;
        }

        public static void AddResult(SubAccountServerResponse resp )
        {
            // The reply is wrapped by reference and waits for the next update pass.
            SubAccountResponse newResult = new SubAccountResponse(resp);
            subaccountsretrievedfromserver.Add(newResult);
        }
    }
}
