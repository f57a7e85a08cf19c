// Stands in for the Google Play Games services client (namespace GooglePlayServices): sign-in, achievements
// and leaderboards. Sign-in shows Google's sign-in screen, whose answer comes back through the activity's
// OnActivityResult (MainActivity hands it to instance.OnActivityResult). The player's answer is set by the
// caller (PlayerSignsIn; default: the player stays signed out). Achievements and scores are recorded while
// signed in.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace GooglePlayServices
{
    public class GooglePlayServicesManager
    {
        public const int RC_SIGN_IN = 9001;
        public const int RC_UNUSED = 5001;

        public static GooglePlayServicesManager instance = new GooglePlayServicesManager();

        // The player's answer on the sign-in screen, and the account then signed in.
        public static bool PlayerSignsIn = false;
        public static string PlayerName = "Player";
        public static string PlayerId = "g0000000000000000001";

        // Raised when a sign-in ends: true when signed in.
        public event Action<bool> SignInFinished;

        public readonly HashSet<string> UnlockedAchievements = new HashSet<string>();
        public readonly Dictionary<string, int> AchievementSteps = new Dictionary<string, int>();
        public readonly Dictionary<string, long> LeaderboardScores = new Dictionary<string, long>();

        Activity activity;
        bool signedIn;

        public bool IsSigningIn { get; private set; }

        public void Init(Activity mainActivity)
        {
            activity = mainActivity;
        }

        public void SignIn()
        {
            if (signedIn || IsSigningIn)
            {
                return;
            }
            if (activity == null)
            {
                // No activity to show the sign-in screen from.
                SignInFinished?.Invoke(false);
                return;
            }
            IsSigningIn = true;
            activity.PostActivityResult(RC_SIGN_IN, PlayerSignsIn ? Result.Ok : Result.Canceled, new Intent());
        }

        public void SignOut()
        {
            signedIn = false;
        }

        public bool IsSignedIn()
        {
            return signedIn;
        }

        public string GetPlayerName()
        {
            return signedIn ? PlayerName : null;
        }

        public string GetPlayerId()
        {
            return signedIn ? PlayerId : null;
        }

        public bool UnlockAchievement(string achievementId)
        {
            if (!signedIn)
            {
                return false;
            }
            UnlockedAchievements.Add(achievementId);
            return true;
        }

        public bool IncrementAchievement(string achievementId, int steps)
        {
            if (!signedIn)
            {
                return false;
            }
            int current;
            AchievementSteps.TryGetValue(achievementId, out current);
            AchievementSteps[achievementId] = current + steps;
            return true;
        }

        public bool SubmitScore(string leaderboardId, long score)
        {
            if (!signedIn)
            {
                return false;
            }
            long best;
            if (!LeaderboardScores.TryGetValue(leaderboardId, out best) || score > best)
            {
                LeaderboardScores[leaderboardId] = score;
            }
            return true;
        }

        // Google's achievements and leaderboard screens; the player closes them.
        public bool ShowAchievements()
        {
            return ShowScreen();
        }

        public bool ShowLeaderboard(string leaderboardId)
        {
            return ShowScreen();
        }

        bool ShowScreen()
        {
            if (!signedIn || activity == null)
            {
                return false;
            }
            activity.PostActivityResult(RC_UNUSED, Result.Canceled, new Intent());
            return true;
        }

        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != RC_SIGN_IN || !IsSigningIn)
            {
                return;
            }
            IsSigningIn = false;
            signedIn = resultCode == Result.Ok;
            SignInFinished?.Invoke(signedIn);
        }
    }
}
