// Stands in for the iOS Game Center binding (namespace Sysafen.Native.iOS): sign-in state and the signed-in
// player. Compiled into 008 (BrasaVel.csproj), whose sign-in state enum it reports. This game runs on
// Android and the desktop, where Game Center never signs in.
using BrasaVel;

namespace Sysafen.Native.iOS
{
    public class IOSGameCenterManager
    {
        public SocialSignInStateAndeErrors GameCenterSignInState = SocialSignInStateAndeErrors.None;

        public void SignIn()
        {
            GameCenterSignInState = SocialSignInStateAndeErrors.SigninInFailed;
        }

        public bool GetIsAuthenticated()
        {
            return false;
        }

        public string GetPlayerID()
        {
            return null;
        }

        public string GetPlayerName()
        {
            return null;
        }
    }
}
