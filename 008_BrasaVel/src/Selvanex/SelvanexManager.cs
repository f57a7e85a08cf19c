using Spring.Comms;
using BrasaVel.ServerQuery;
using BrasaVel.ServerQuery.SubAccounts;

namespace BrasaVel.Selvanex
{
    /// <summary>
    /// Links the player's platform accounts (sub-accounts) to the player's account on the server.
    /// </summary>
    public class SelvanexManager
    {
        internal delegate void DEL_ServerResponseToRegisterAccount(SubAccountServerResponse resp);

        SocialManagerMain socialmanager;

        public SelvanexManager(SocialManagerMain _socialmanager)
        {
            socialmanager = _socialmanager;
        }

        /// <summary>
        /// True while a sub-account registration is queued or waiting for the server.
        /// </summary>
        public bool IsSigningIn
        {
            get { return ServerQueryManager.IsQueuedOrRunning(CurrentServerRequestType.RegisteringSubAccount); }
        }

        /// <summary>
        /// Signs in to the server through the platform's account: the same as registering it.
        /// </summary>
        public void SignIn(SocialType socialtype, SocialType gameSocial, UserData user)
        {
            RegisterSubAccount(socialtype, gameSocial, user);
        }

        /// <summary>
        /// Only an account the user holds and the server does not know yet is sent.
        /// </summary>
        public void RegisterSubAccount(SocialType socialtype, SocialType gameSocial, UserData user)
        {
            bool HasIt;
            SocialPair pair = user.GetThisSocialPair(socialtype, out HasIt);
            if (!HasIt || pair.RegisteredWithServer)
            {
                return;
            }
            ServerQueryManager.RegisterSubAccount(socialtype);
        }
    }
}
