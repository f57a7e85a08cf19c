using System.Collections.Generic;
using Spring.Comms;

namespace BrasaVel.SocialPlatforms
{
    /// <summary>
    /// Collects the player's friends from the signed-in platforms, for the add-friends screens.
    /// </summary>
    public class SocialPlatformManager
    {
        List<SocialPair> returnedfriends = new List<SocialPair>();
        bool waitingforfriends;

        /// <summary>
        /// Started is false when none of the platforms is signed in.
        /// </summary>
        public void GetFriendsFromSocialPlatform(List<SocialType> platformsToGet, SocialManagerMain socialmanager, out bool WasStartedSuccesfully)
        {
            WasStartedSuccesfully = false;
            returnedfriends = new List<SocialPair>();
            for (int i = 0; i < platformsToGet.Count; i++)
            {
                if (!socialmanager.GetIsSignedIn(platformsToGet[i]))
                {
                    continue;
                }
                WasStartedSuccesfully = true;
                if (platformsToGet[i] == SocialType.Facebook && SocialManagerMain.facebookmanager.GetUserFriends() != null)
                {
                    List<string> names = SocialManagerMain.facebookmanager.GetUserFriends();
                    for (int j = 0; j < names.Count; j++)
                    {
                        returnedfriends.Add(new SocialPair(SocialType.Facebook, names[j], names[j], ""));
                    }
                }
            }
            waitingforfriends = WasStartedSuccesfully;
        }

        /// <summary>
        /// StillWaiting is false once the friends are in; with ClearAfterGet the next call starts
        /// empty.
        /// </summary>
        public List<SocialPair> GetAllFreindsFromRequestedPltforms(out bool StillWaiting, bool ClearAfterGet)
        {
            StillWaiting = false;
            List<SocialPair> friends = returnedfriends;
            if (ClearAfterGet && !waitingforfriends)
            {
                returnedfriends = new List<SocialPair>();
            }
            waitingforfriends = false;
            return friends;
        }
    }
}
