using Spring.Comms;
using Spring.Comms.Interface;
using Spring.Comms.Request;
using BrasaVel.Server;

namespace BrasaVel.Server
{
    /// <summary>
    /// Owns the game's connection to its server: Init connects, opens the session and logs in
    /// with the player's account (or, on a first run, the game's own device account, for which
    /// the server makes a new account). The game pumps SpringCommManager once a frame.
    /// </summary>
    public class AdminCommManager : SpringTCPSocketInterface
    {
        private static AdminCommManager singleton;
        /// <summary>
        /// Created lazily with no locking, so the first access must come from a single thread.
        /// </summary>
        public static AdminCommManager Singleton
        {
            get
            {
                if (singleton == null)
                {
                    singleton = new AdminCommManager();                    
                }
                return singleton;
            }
        }
        
        private AdminCommManager()
        {
            NotConnectedPacket = new ErrorDataPacket();
            NotConnectedPacket.MsgHeadStacks.Add("NOT CONNECTED TO SERVER");
            NotConnectedPacket.MsgBodyStacks.Add("NOT CONNECTED TO SERVER");
        }
                
        public ErrorDataPacket NotConnectedPacket;

        public SpringCommManager SpringCommManager;

        SocialManagerMain socialmanager;

        /// <summary>
        /// The last login's outcome; LoginError is the server's error head when it refused.
        /// </summary>
        public bool LoginFinished;
        public string LoginError;

        public void Init(SocialManagerMain inSocialManager, Servers inServer)
        {
            socialmanager = inSocialManager;
            SpringCommManager = SpringCommManager.Singleton;
            SocialManagerMain.commsManager = SpringCommManager;
            SpringCommManager.AddInterface(this);
            ConnectOncePlayerIsMade(inServer);
        }

        /// <summary>
        /// Until the player has been loaded or made (it has the game's device account) the login
        /// waits for the next pump, so it is made from that player and not from the empty one.
        /// </summary>
        void ConnectOncePlayerIsMade(Servers inServer)
        {
            bool HasGameAccount;
            socialmanager.GetUser().GetThisSocialPair(SocialManagerMain.ThisGameSocial, out HasGameAccount);
            if (!HasGameAccount)
            {
                SpringCommManager.RequestPump.AddEventToCall(state => ConnectOncePlayerIsMade(inServer), null);
                return;
            }
            SpringCommManager.Connect(inServer, MakeLogin(socialmanager.GetUser()));
        }

        /// <summary>
        /// The player's account id and token when known; always the game's device account, which
        /// the server binds to the account.
        /// </summary>
        static Login MakeLogin(UserData user)
        {
            Login login = new Login();
            bool HasPix, HasGameAccount;
            SocialPair pix = user.GetThisSocialPair(SocialType.Selvanex, out HasPix);
            SocialPair game = user.GetThisSocialPair(SocialManagerMain.ThisGameSocial, out HasGameAccount);
            login.PIXID = HasPix ? SocialTypes.PrependReturn(SocialType.Selvanex, pix.UID) : "";
            login.ATokenID = HasPix ? pix.GetAccessToken() : "";
            login.SubAccID = HasGameAccount ? SocialTypes.PrependReturn(SocialManagerMain.ThisGameSocial, game.UID) : "";
            login.SType = HasPix ? SocialType.Selvanex : SocialManagerMain.ThisGameSocial;
            return login;
        }

        /// <summary>
        /// Stores the account the server logged in (a new one on a first run) as the Selvanex pair.
        /// </summary>
        public void LoginSucceded(LoginResponse inResponse)
        {
            UserData user = socialmanager.GetUser();
            bool HasGameAccount;
            SocialPair game = user.GetThisSocialPair(SocialManagerMain.ThisGameSocial, out HasGameAccount);
            string newPix = SocialTypes.StripPrepend(inResponse.PIXID);
            bool HasPix;
            SocialPair pix = user.GetThisSocialPair(SocialType.Selvanex, out HasPix);
            if (HasPix && pix.UID != newPix)
            {
                user.PixIDWasChanged(pix.UID, newPix);
            }
            user.socialpaircontainer.AddSocialType(SocialType.Selvanex, user.socialpaircontainer.PrimaryDisplayName, newPix, inResponse.ATOK, true, user);
            game.RegisteredWithServer = true;
            LoginError = null;
            LoginFinished = true;
        }

        public void LoginFailed(ErrorDataPacket inErrorDataPacket)
        {
            LoginError = inErrorDataPacket != null && inErrorDataPacket.MsgHeadStacks.Count > 0 ? inErrorDataPacket.MsgHeadStacks[0] : "";
            LoginFinished = true;
        }

        public void FailedConnection()
        {
            LoginError = NotConnectedPacket.MsgHeadStacks[0];
            LoginFinished = true;
        }

        public void Connected()
        {
        }

        public void Disconnected()
        {
        }

        public void SessionConnected()
        {
        }

        public void SessionDisconnected()
        {
        }
    }
}
