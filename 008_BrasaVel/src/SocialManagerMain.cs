/*
 * Joins the game to its social layer: Facebook, Play Services and Game Center managers are static
 * and shared by every instance, while each instance owns one UserData plus the achievement,
 * screenshot, share, friend and Selvanex helpers built on it. OnCreate_Android creates the shared
 * managers, then the constructor builds the per-instance helpers and starts the cloud save with
 * the stored picture. Each frame UpdateSocialManager adds finished sign-ins to socialsToUpdate,
 * starts at most one server registration of an unregistered sub-account, advances achievements and
 * runs the server queries, all against the same UserData. Leaderboard methods turn ids, clans and
 * ranges into ServerQueryManager.GetScores calls. SaveSocialManager and LoadSocialManager write
 * and read one versioned record in a fixed order.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using SEngine;
using Spring.Comms;
using BrasaVel.Facebook;
using BrasaVel.PlayServices;
using BrasaVel.ScreenGrab;
using BrasaVel.Share;
using BrasaVel.SocialPlatforms;
using BrasaVel.Selvanex;
using BrasaVel.ServerQuery;
using BrasaVel.PixBox;
using Sysafen.Native.iOS;

namespace BrasaVel
{
    /// <summary>
    /// The game's entry to the social layer: platform sign-ins, the player's account on the game
    /// server and everything hung on it (UserData), achievements, leaderboards, screenshots. The
    /// game calls UpdateSocialManager once a frame; server answers are applied there.
    /// OnCreate_Android must run before the constructor (the cloud save needs Play Services).
    /// </summary>
    public class SocialManagerMain
    {
        /// <summary>
        /// Written at the head of every save. LoadSocialManager reads the V1 block only when the
        /// stored value is above 0 and the V2 block only when it is above 1, so raising it needs
        /// matching save and load steps.
        /// </summary>
        internal static int VersionNumber = 2;

        /// <summary>
        /// While this is null or not connected, TryLoggingInForUnloggedInSocial starts no
        /// registration.
        /// </summary>
        public static SpringCommManager commsManager = null;
        /// <summary>
        /// Static, so the last constructor called sets it for all instances; it is sent with every
        /// sub-account registration.
        /// </summary>
        public static SocialType ThisGameSocial = SocialType.None;
        public static bool UsingPixBox;
        public static Random rnd = new Random();

        /// <summary>
        /// Set while the player's account id is being changed by the server; no save may go to
        /// the cloud then.
        /// </summary>
        public static bool BlockSaveGameDuringAccountConflict = false;

        /// <summary>
        /// facebookmanager and iOS_gamecentermanager are created on first need and reused by later
        /// instances. playservicesmanager is created only in OnCreate_Android, and both the
        /// constructor and the Google Play calls depend on it.
        /// </summary>
        public static FacebookManager facebookmanager;
        public static PlayServicesManager playservicesmanager;
        public static IOSGameCenterManager iOS_gamecentermanager;

        /// <summary>
        /// Read only in the constructor. It stays null when CloudSaveImage was never called.
        /// </summary>
        static Bitmap saveBitmap;

        /// <summary>
        /// The one UserData this instance owns. Achievements is built around the same object, so
        /// both work on the same accounts.
        /// </summary>
        UserData User;
        public SocialAchievements Achievements;
        public SocialPlatformManager socialplatformmanager;
        public ScreenShotManager screenshotmanager;
        public PixBoxManager pixBoxManager;
        Sharemanager sharemanager;
        SocialSignIn socialsignin;
        SelvanexManager pixManager;

        /// <summary>
        /// Passed by ref to the sign-in updater every frame. SignInTo sets SigningIn only for Game
        /// Center.
        /// </summary>
        public SocialSignInStateAndeErrors signinstate;
        /// <summary>
        /// Set only by SignInTo for a type with no stored pair; saved and loaded with the manager.
        /// </summary>
        bool PlayerHasTriedToSigninAtLeastOnce;
        /// <summary>
        /// Types signed in during this session, kept free of duplicates by SetSocialsToUpdate.
        /// Achievements update for these types, and SignOut drops a type.
        /// </summary>
        List<SocialType> socialsToUpdate;
        /// <summary>
        /// Types whose server registration has been started. A type leaves this list when it signs
        /// in again, so each type gets one registration attempt per sign-in.
        /// </summary>
        List<SocialType> RegistrationsTried;
        string SaveFileName;

        public SocialManagerMain(bool DontForgetToCallInitialize, SocialType inGameSocial, bool inUsingPixBox, string inSaveFileName)
        {
            ThisGameSocial = inGameSocial;
            UsingPixBox = inUsingPixBox;
            SaveFileName = inSaveFileName;

            signinstate = SocialSignInStateAndeErrors.None;
            PlayerHasTriedToSigninAtLeastOnce = false;
            socialsToUpdate = new List<SocialType>();
            RegistrationsTried = new List<SocialType>();

            User = new UserData();
            Achievements = new SocialAchievements(User);
            screenshotmanager = new ScreenShotManager();
            sharemanager = new Sharemanager();
            socialplatformmanager = new SocialPlatformManager();
            pixBoxManager = new PixBoxManager();
            socialsignin = new SocialSignIn();
            pixManager = new SelvanexManager(this);

            // Created only when no earlier instance or OnCreate_Android made one, so all instances
            // share the same manager.
            if (facebookmanager == null)
            {
                facebookmanager = new FacebookManager();
            }
            if (iOS_gamecentermanager == null)
            {
                iOS_gamecentermanager = new IOSGameCenterManager();
            }

            // Needs playservicesmanager from OnCreate_Android. The picture is whatever
            // CloudSaveImage last stored.
            CloudSave.CloudSaveManager.Init(playservicesmanager.gpgsm, saveBitmap);
        }

        #region Android
        /// <summary>
        /// Called from the activity's OnCreate, before any SocialManagerMain is built.
        /// </summary>
        public static void OnCreate_Android(Activity _mainActivity)
        {
            if (facebookmanager == null)
            {
                facebookmanager = new FacebookManager();
            }
            // Initialises the SDK on the shared instance. It runs on every call, even when the
            // manager already existed.
            facebookmanager.InitializeFacebookSDK(_mainActivity);
            // Replaced on every call, unlike the Facebook manager, which is reused.
            playservicesmanager = new PlayServicesManager(_mainActivity);
            Sharemanager.activity = _mainActivity;
        }

        /// <summary>
        /// Hands the answers of the sign-in screens to Play Services and Facebook.
        /// </summary>
        public static void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (playservicesmanager != null)
            {
                playservicesmanager.gpgsm.OnActivityResult(requestCode, resultCode, data);
            }
            // The Facebook callback manager can be absent, so it is checked before the result is
            // passed on.
            if (facebookmanager != null && facebookmanager.GetCallBackManager() != null)
            {
                facebookmanager.GetCallBackManager().OnActivityResult(requestCode, (int)resultCode, data);
            }
        }

        /// <summary>
        /// The picture shown with cloud saves; kept until the next SocialManagerMain is built.
        /// </summary>
        public static void CloudSaveImage(Bitmap bitmap)
        {
            saveBitmap = bitmap;
        }
        #endregion

        public UserData GetUser()
        {
            return User;
        }

        public SocialPair getThisSocialPair(SocialType socialtype, out bool HasThisSocial)
        {
            return User.GetThisSocialPair(socialtype, out HasThisSocial);
        }

        public void InitializeGoogePlay(List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            // The same ID list goes to both Achievements and the user, so they track the same
            // Google Play achievements.
            Achievements.InitializeGoogePlay(AchievemntIDs, LeaderBoards);
            User.SetUpAchievements(AchievemntIDs, SocialType.GooglePlayServices);
        }

        public void SetSocialsToUpdate(SocialType socialtype)
        {
            if (!socialsToUpdate.Contains(socialtype))
            {
                socialsToUpdate.Add(socialtype);
            }
        }

        /// <summary>
        /// Reflects this session's sign-ins only, not the pairs stored in UserData.
        /// </summary>
        public bool HasThisSocialType(SocialType socialtype)
        {
            return socialsToUpdate.Contains(socialtype);
        }

        public bool PlayerHasPreviouslySkippedThisSignIn(SocialType socialtype)
        {
            return User.PlayerHasPreviouslySkippedThisSignIn(socialtype);
        }

        public void GetFriendsFromSocialPlatform(List<SocialType> platformsToGet, out bool WasStartedSuccesfully)
        {
            socialplatformmanager.GetFriendsFromSocialPlatform(platformsToGet, this, out WasStartedSuccesfully);
        }

        /// <summary>
        /// Asks the server which account of this platform belongs to the player, when none is
        /// stored here.
        /// </summary>
        public void TryToGetExisitingSocialFromServer(SocialType socialtype, string SelvanexUID)
        {
            bool HasIt;
            User.GetThisSocialPair(socialtype, out HasIt);
            if (!HasIt)
            {
                User.TryToGetSocialFromServer(socialtype, SelvanexUID);
            }
        }

        #region Sign In/Out
        /// <summary>
        /// Starts the platform's sign-in screen; UpdateSocialManager picks up its outcome.
        /// </summary>
        public void SignInTo(SocialType socialtype, bool ResignIn_OrFirstTryOnly = false)
        {
            bool IsAlreadySigned;
            getThisSocialPair(socialtype, out IsAlreadySigned);
            // Re-signing an account that is already stored does not set the flag.
            if (!IsAlreadySigned)
            {
                PlayerHasTriedToSigninAtLeastOnce = true;
            }
            // Each case raises the temp flag the sign-in updater reads. Types without a case start
            // nothing.
            switch (socialtype)
            {
                case SocialType.IOS_GameCentre:
                    socialsignin.SigningInToGameCenter_TempVariable = true;
                    signinstate = SocialSignInStateAndeErrors.SigningIn;
                    iOS_gamecentermanager.SignIn();
                    break;
                case SocialType.GooglePlayServices:
                    socialsignin.SigningInToGooglePlayCenter_TempVariable = true;
                    playservicesmanager.SignIn();
                    break;
                case SocialType.Facebook:
                    socialsignin.SigningInTofacebook_TempVariable = true;
                    facebookmanager.SignIn();
                    break;
            }
        }

        public void SignOut(SocialType socialtype)
        {
            if (socialtype == SocialType.Facebook)
            {
                facebookmanager.SignOut();
            }
            else if (socialtype == SocialType.GooglePlayServices)
            {
                playservicesmanager.SignOut();
            }
            // Game Center has no sign-out call here, but its type is still dropped, which stops
            // its achievement updates.
            socialsToUpdate.Remove(socialtype);
        }

        /// <summary>
        /// Steam and the player's own account always count as signed in; other types not listed
        /// do not.
        /// </summary>
        public bool GetIsSignedIn(SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.IOS_GameCentre:
                    return iOS_gamecentermanager.GetIsAuthenticated();
                case SocialType.GooglePlayServices:
                    return playservicesmanager.IsSignedIn();
                case SocialType.Facebook:
                    return facebookmanager.IsSignedIn();
                case SocialType.Steam:
                    return true;
                case SocialType.Selvanex:
                    return true;
            }
            return false;
        }

        public static SocialType GetBestSocialTypeForThisPlatform()
        {
            // Android is checked first. When neither flag is set, the result is None.
            if (SEngine.Flags.PlatformIsAndroid)
            {
                return SocialType.GooglePlayServices;
            }
            if (SEngine.Flags.PlatformIsIOS)
            {
                return SocialType.IOS_GameCentre;
            }
            return SocialType.None;
        }
        #endregion

        #region Update
        /// <summary>
        /// Called once a frame: sign-in outcomes, sub-accounts to link, achievements, then the
        /// server queries.
        /// </summary>
        public void UpdateSocialManager()
        {
            List<SocialType> SignedInSocials;
            // User's HasSubAccountToRegisterOnServer goes by ref, so the updater can change both
            // the sign-in state and the registration flag. SignedInSocials can come back null.
            socialsignin.UpatdeSocialSignIn(User, ref signinstate, out SignedInSocials, ref User.HasSubAccountToRegisterOnServer);
            if (SignedInSocials != null)
            {
                for (int i = 0; i < SignedInSocials.Count; i++)
                {
                    SetSocialsToUpdate(SignedInSocials[i]);
                    // Clearing the type lets TryLoggingInForUnloggedInSocial try to register it
                    // again after this new sign-in.
                    RegistrationsTried.Remove(SignedInSocials[i]);
                }
            }

            sharemanager.UpdateShareManager(screenshotmanager);

            TryLoggingInForUnloggedInSocial();

            // Runs after the sign-in results, so types that signed in this frame are already in
            // socialsToUpdate.
            Achievements.UpdateSocialAchievements(socialsToUpdate);

            ServerQueryManager.UpdateServerQuerys(User);
        }

        /// <summary>
        /// Once logged in, links one account the server does not know yet; each is tried once per
        /// sign-in.
        /// </summary>
        public void TryLoggingInForUnloggedInSocial()
        {
            // Does nothing while offline, while no sub-account is flagged, or while the Selvanex
            // manager is signing in.
            if (commsManager == null || !commsManager.ConnectedToServer || !User.HasSubAccountToRegisterOnServer || pixManager.IsSigningIn)
            {
                return;
            }
            List<SocialPair> pairs = User.socialpaircontainer.GetAllAvaialbleSocialPairs();
            for (int i = 0; i < pairs.Count; i++)
            {
                SocialType socialtype = pairs[i].GetThisSocialtype();
                // For example, with unregistered Facebook and Google pairs of sub-account types
                // and nothing tried, this frame starts Facebook and returns, and a later frame
                // starts Google.
                if (!pairs[i].RegisteredWithServer && UserData.IsSubAccountType(socialtype) && !RegistrationsTried.Contains(socialtype))
                {
                    RegistrationsTried.Add(socialtype);
                    pixManager.RegisterSubAccount(socialtype, ThisGameSocial, User);
                    // Returns at once, so at most one registration starts per call.
                    return;
                }
            }
            // Reached only when no pair is left to try. The flag stays false until a sign-in or a
            // registration reply sets it again.
            User.HasSubAccountToRegisterOnServer = false;
        }
        #endregion

        #region Leaderboards
        /// <summary>
        /// The player's row of an event leaderboard and Range rows either side; RequestStarted is
        /// false before the first login.
        /// </summary>
        public void GetMyScoreFromServer(string LeaderboardUID, out bool RequestStarted, int Range)
        {
            // GetPixUID reports through RequestStarted whether an account id exists. Without one,
            // no query is sent.
            string pix = User.GetPixUID(out RequestStarted);
            if (RequestStarted)
            {
                // The player's id is prefixed with the Selvanex type. For example, Range 5 passes
                // 6 and 5 as GetScores' count arguments.
                ServerQueryManager.GetScores(LeaderboardUID, new List<string>() { SocialTypes.PrependReturn(SocialType.Selvanex, pix) }, true, Range + 1, Range, -1);
            }
        }

        /// <summary>
        /// The scores of every member of the player's clan.
        /// </summary>
        public void GetClanMembersIndivdualScoresFromServer(string LeaderboardUID, PartyType partytype)
        {
            bool HasParty;
            Friends.PartyList party = User.Partylists.GetThisParty(partytype, out HasParty);
            // A missing or empty party sends no query.
            if (!HasParty || party.partypeople.Count == 0)
            {
                return;
            }
            List<string> members = new List<string>();
            for (int i = 0; i < party.partypeople.Count; i++)
            {
                members.Add(SocialTypes.PrependReturn(SocialType.Selvanex, party.partypeople[i].SelvanexUID));
            }
            // The row count equals the number of members, with offset 0.
            ServerQueryManager.GetScores(LeaderboardUID, members, true, members.Count, 0, -1);
        }

        /// <summary>
        /// The clan board from the top.
        /// </summary>
        public void GetClanScoresFromServer(string LeaderboardUID, PartyType partytype)
        {
            ServerQueryManager.GetScores(LeaderboardUID, new List<string>(), false, 10, 0, 1);
        }

        public void GetMyClanScoreFromServer(string LeaderboardUID, UserData user, PartyType partytype, int Range)
        {
            bool HasParty;
            Friends.PartyList party = user.Partylists.GetThisParty(partytype, out HasParty);
            if (HasParty)
            {
                // Queried by the clan's ID, not a member's id.
                ServerQueryManager.GetScores(LeaderboardUID, new List<string>() { party.GetClanDescriptor().ClanID }, false, Range + 1, Range, -1);
            }
        }

        public void GetClanScoreByRank(string LeaderboardUID, int Rank, int Range)
        {
            // Starts at the given rank instead of around an id. Range 3 asks for 4 rows.
            ServerQueryManager.GetScores(LeaderboardUID, new List<string>(), false, Range + 1, 0, Rank);
        }
        #endregion

        #region ScreenShot
        public void TakeScreenShotAndShare(ShareTarget sharetarget)
        {
            sharemanager.takeScreenShotNowAndShare(sharetarget);
        }
        #endregion

        #region Save/Load
        /// <summary>
        /// Field order must match LoadSocialManager: version, flag, socials, V1, V2.
        /// </summary>
        public void SaveSocialManager(Writer writer)
        {
            // Every field uses the same key "s", so only the order tells them apart.
            writer.WriteInt("s", VersionNumber);
            writer.WriteBool("s", PlayerHasTriedToSigninAtLeastOnce);
            User.SaveSocials(writer);
            User.SaveV1(writer);
            User.SaveV2(writer);
        }

        /// <summary>
        /// A cloud save loaded only to compare it with the local game is read the same way.
        /// </summary>
        public void LoadSocialManager(Reader reader, bool IsCloudSaveComparrisonLoad)
        {
            int VersionNumberLoaded = 0;
            reader.ReadInt("s", ref VersionNumberLoaded);
            reader.ReadBool("s", ref PlayerHasTriedToSigninAtLeastOnce);
            // The loaded version is passed on, so pairs from saves below version 2 have their type
            // numbers remapped.
            User.LoadSocials(reader, VersionNumberLoaded);
            // Example: version 0 reads socials only, 1 adds V1, and 2 adds V1 and V2.
            if (VersionNumberLoaded > 0)
            {
                User.LoadV1(reader, VersionNumberLoaded);
            }
            if (VersionNumberLoaded > 1)
            {
                User.LoadV2(reader);
            }
        }
        #endregion
    }
}
