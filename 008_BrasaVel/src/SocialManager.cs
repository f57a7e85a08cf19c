/*
 * Ties the game's social platforms to one UserData. It starts sign-ins on Game Center, Google Play
 * and Facebook, and each frame UpdateSocialManager polls the pending ones, stores a successful
 * account on the user and records failures or cancellations. The same update registers queued
 * social types through the Selvanex manager, refreshes the user's data for each type in the update
 * list and runs the server queries. Achievement, leaderboard, share and screenshot calls are
 * handed to their managers. Saving puts a version number before the user data so that loading can
 * skip blocks an older save lacks. The platform managers and the comms manager are static, so all
 * instances share them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;

using Android.Gms.Games;
using Xamarin.Facebook;
using Android.App;
using Spring.Comms;
using BrasaVel.Achievements;
using BrasaVel.ScreenGrab;
using BrasaVel.ServerQuery;
using BrasaVel.Facebook;
using BrasaVel.Share;
using BrasaVel.PlayServices;
using BrasaVel.SocialPlatforms;
using Sysafen.Native.iOS;
using BrasaVel.Selvanex;
using BrasaVel.Friends;
using Android.Graphics;








namespace BrasaVel
{
    public class SocialManager
    {
        public ScreenShotManager screenshotmanager;
        /// <summary>
        /// Written at the head of every save and checked by LoadSocialManager; the constructor sets
        /// it to 2 again.
        /// </summary>
        internal static int VersionNumber = 2;

        UserData User;
        bool PlayerHasTriedToSigninAtLeastOnce;

        /// <summary>
        /// Passed to the Selvanex manager as the game's own social type whenever an account is
        /// signed in or registered.
        /// </summary>
        SocialType gameSocial = SocialType.none;

        /// <summary>
        /// These managers are static and shared by every instance; the Facebook one is created only
        /// while still null, but each constructor replaces the Game Center one.
        /// </summary>
        internal static Sysafen.Native.iOS.IOSGameCenterManager iOS_gamecentermanager;
        internal static FacebookManager facebookmanager;
        internal static PlayServicesManager playservicesmanager;

        AchievementManager achievementmanager;

        Sharemanager sharemanager;

        /// <summary>
        /// One shared result for whichever sign-in finished last, across all platforms.
        /// </summary>
        public SocialSignInStateAndeErrors signinstate;

        /// <summary>
        /// Each flag marks a sign-in that has started and that UpdateSocialManager still polls; it
        /// is cleared when that platform reports a result.
        /// </summary>
        bool SigningInToSteam_TempVariable;
        bool SigningInToGameCenter_TempVariable;
        bool SigningInToGooglePlayCenter_TempVariable;
        public bool SigningInTofacebook_TempVariable;

        bool SigningInToSelvanex;
      

        bool NeedsToGetFriendCode;
        bool HasAchievementsToSubmit;

        /// <summary>
        /// Social types whose user data UpdateSocialManager refreshes on each call; entries are
        /// added without a duplicate check.
        /// </summary>
        List<SocialType> socialsToUpdate;

        public SocialPlatformManager socialplatformmanager;


        public bool NeedsToRegisterSelvanexWithServer;
        public bool NeedsToRegisterGameIDWithServer;

        public bool IsRegisteringWithServer;



        SelvanexManager pixManager;


        /// <summary>
        /// playservicesmanager is assigned only in OnCreate_Android, and InitCloudSave reads it
        /// during construction, so OnCreate_Android must run before this constructor.
        /// CloudSaveImage must also run first if its bitmap is to reach the cloud save.
        /// </summary>
        public SocialManager(bool DontForgetToCallInitialize , SocialType inGameSocial, SpringCommManager inCommsManager)
        {
            SigningInToGooglePlayCenter_TempVariable = false;
            SigningInToGameCenter_TempVariable = false;
            SigningInTofacebook_TempVariable = false;

            SigningInToSelvanex = false;
            NeedsToGetFriendCode = false;

            NeedsToRegisterSelvanexWithServer = false;

            NeedsToRegisterGameIDWithServer = false;
            IsRegisteringWithServer = false;

            HasAchievementsToSubmit = false;

            screenshotmanager = new ScreenShotManager();

            achievementmanager = new AchievementManager();
            signinstate = SocialSignInStateAndeErrors.None;

            VersionNumber = 2;

            PlayerHasTriedToSigninAtLeastOnce = false;

            User = new UserData();

            socialsToUpdate = new List<SocialType>();

            iOS_gamecentermanager = new IOSGameCenterManager();
            sharemanager = new Sharemanager();
            if (facebookmanager == null)
                facebookmanager = new FacebookManager();
            socialplatformmanager = new SocialPlatformManager();

            pixManager = new SelvanexManager(this);


            gameSocial = inGameSocial;

            InitCloudSave();
            // commsManager is static, so the most recently built instance's comms manager is the
            // one every instance uses from here on.
            commsManager = inCommsManager;

            SocialsToRegister = new List<SocialType>();
            
        }
            static Bitmap saveBitmap;
        public static void CloudSaveImage(Bitmap bitmap)
        {
            saveBitmap = bitmap;
        }
       public void InitCloudSave()
       {
            // This must be called after android activity OnCreate is called when Play Services is connnecting.
            CloudSave.CloudSaveManager.Init(playservicesmanager.gpgsm, saveBitmap); 
       }

        public void InitializeGoogePlay(List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            achievementmanager.Initilaize(SocialType.Google, AchievemntIDs, LeaderBoards);
            User.SetUpAchievements(AchievemntIDs, SocialType.Google);
            
        }
        
        public void InitializeSteamAchievementsAndLeaderBoard(List<string> AchievementTitles, List<string> LeaderBoards)
        {
            achievementmanager.Initilaize(SocialType.Steam, AchievementTitles, LeaderBoards);
            SetSocialsToUpdate(SocialType.Steam);
            User.SetUpAchievements(AchievementTitles, SocialType.Steam);
        }

        public void InitializeGameCenter(List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            achievementmanager.Initilaize(SocialType.GameCenter, AchievemntIDs, LeaderBoards);
            User.SetUpAchievements(AchievemntIDs, SocialType.GameCenter);
            
            SetSocialsToUpdate(SocialType.GameCenter);
        }


        public void InitializeFacebook(Activity Activity)
        {
            if (facebookmanager == null)
                facebookmanager = new FacebookManager();

            facebookmanager.InitializeFacebookSDK(Activity);

            SetSocialsToUpdate(SocialType.facebook);
        }

        /// <summary>
        /// Asks the server to register this type only when the user already holds a pair for it;
        /// otherwise it does nothing.
        /// </summary>
        public void RegisterSubAccount(SocialType socialToRegister)
        {
            bool HasSocial = false;
            getThisSocialPair(socialToRegister, out HasSocial);
            if (!HasSocial)
                return;

            ServerQueryManager.RegisterSubAccount(socialToRegister);
        }

        public void GetFriendsFromSocialPlatform(List<SocialType> platformsToGet, out bool WasStartedSuccesfully)
        {
            socialplatformmanager.GetFriendsFromSocialPlatform(platformsToGet, this, out WasStartedSuccesfully);
            
        }

        public void SetSocialsToUpdate(SocialType socialtypetoupdate)
        {
            socialsToUpdate.Add(socialtypetoupdate);
        }

        /// <summary>
        /// Checks the update list, not the platform, so the answer stays true once a type is added,
        /// even after SignOutOf.
        /// </summary>
        public bool HasThisSocialType(SocialType socialtype)
        {
            for(int i = 0; i < socialsToUpdate.Count; i++)
            {
                if (socialsToUpdate[i] == socialtype)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Asks the server only when the user holds no pair of this type yet.
        /// </summary>
        public void TryToGetExisitingSocialFromServer(SocialType socialtype, string SelvanexUID)
        {
            bool InPerfenceListAlready = false;
            User.socialpaircontainer.GetThisSocialPair(socialtype, out InPerfenceListAlready);
            if (!InPerfenceListAlready)
            {
                User.TryToGetSocialFromServer(socialtype, SelvanexUID);
            }
        }

        /// <summary>
        /// Unlike the method above, this asks the server only when a Facebook pair is already held.
        /// </summary>
        public void TryToGetSocialDataWithFacebookFromServer(string FB_ID)
        {
            bool InPerfenceListAlready = false;
            SocialPair OurFBAccountPair = User.socialpaircontainer.GetThisSocialPair(SocialType.facebook, out InPerfenceListAlready);
            
            if (InPerfenceListAlready)
            {
                User.TryToGetSocialDataFromServer(FB_ID);
            }
        }

        public bool PlayerHasPreviouslySkippedThisSignIn(SocialType socialtype)
        {
            return User.PlayerHasPreviouslySkippedThisSignIn(socialtype);
        }

        /// <summary>
        /// Answers from the update list exactly as HasThisSocialType does; GetIsSignedIn is the
        /// method that actually asks the platform.
        /// </summary>
        public bool IsSignedInToThisSOcialType(SocialType socialtype)
        {
            for (int i = 0; i < socialsToUpdate.Count; i++)
            {
                if (socialsToUpdate[i] == socialtype)
                    return true;
            }
            return false;
        }
        public UserData GetUser()
        {
            return User;
        }


         public void ResynchAllAchievements(SocialType socialtype)
        {
            User.ResynchAllAchievements(socialtype, achievementmanager);
        }

        public bool ShowAchievements(SocialType socialtype)
        {
            return achievementmanager.ShowAchievements(socialtype);
        }
        public bool ShowLeaderboard(int LeaderboardIndex, SocialType socialtype)
        {
            return achievementmanager.ShowLeaderBoard(socialtype, LeaderboardIndex);
        }

        public void SubmitScoreToLeaderboard(int Score, int LeaderBoardIndex, SocialType socialtype)
        {
            achievementmanager.SubmitScoreToLeaderboard(Score, LeaderBoardIndex, socialtype);
        }


        public SocialPair getThisSocialPair(SocialType socialtype, out bool HasThisSocial)
        {
            return User.GetThisSocialPair(socialtype , out HasThisSocial);
        }
        


        #region Sign In/Out
        /// <summary>
        /// A type the user holds no pair for goes to DoNewsignIn and marks the player as having
        /// tried to sign in; a type already held goes to ResignIn.
        /// </summary>
        public void 
            SignInTo(SocialType socialtype, bool ResignIn_OrFirstTryOnly = false)
        {
            bool IsAlreadySigned = false; getThisSocialPair(socialtype, out IsAlreadySigned);
            if(!IsAlreadySigned)
            {
                PlayerHasTriedToSigninAtLeastOnce = true;
                DoNewsignIn(socialtype);
            }
            else
            {
                ResignIn(socialtype);
            }
        }
        /// <summary>
        /// Sets up the Facebook SDK and creates the static Play Services manager that the
        /// constructor's cloud save reads.
        /// </summary>
        public static void OnCreate_Android(Activity _mainActivity)
        {
           
            InitializeFacebookSDK(_mainActivity); 
            playservicesmanager = new PlayServicesManager(_mainActivity);
        }

        
        public static void InitializeFacebookSDK(Android.App.Activity _mainActivity)
        {
           
            if (facebookmanager == null)
                facebookmanager = new FacebookManager();


            facebookmanager.InitializeFacebookSDK(_mainActivity);
        }


        /// <summary>
        /// GameCenter also sets signinstate to SigningIn, while Google and Facebook leave it alone
        /// until the poll; SelvanexBackend and any type not listed start nothing.
        /// </summary>
        void DoNewsignIn(SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.GameCenter:
                    iOS_gamecentermanager.SignIn();
                    signinstate = SocialSignInStateAndeErrors.SigningIn;
                    SigningInToGameCenter_TempVariable = true;
                break;

                case SocialType.Google:
                    SigningInToGooglePlayCenter_TempVariable = true;
                    playservicesmanager.SignIn();
                break;

                case SocialType.facebook:
                    SigningInTofacebook_TempVariable = true;
                    facebookmanager.SignIn();

                    
                break;

                case SocialType.SelvanexBackend:
                break;
            }
        }

        /// <summary>
        /// Same as DoNewsignIn, except that SelvanexBackend sets its own flag instead of doing
        /// nothing.
        /// </summary>
        void ResignIn(SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.GameCenter:
                    iOS_gamecentermanager.SignIn();
                    signinstate = SocialSignInStateAndeErrors.SigningIn;
                    SigningInToGameCenter_TempVariable = true;
                    break;

                case SocialType.Google:
                    SigningInToGooglePlayCenter_TempVariable = true;
                    playservicesmanager.SignIn();
                    break;

                case SocialType.facebook:
                    SigningInTofacebook_TempVariable = true;
                    facebookmanager.SignIn();
                    break;

                case SocialType.SelvanexBackend:
                    SigningInToSelvanex = true;
                    break;
            }
        }
      

        /// <summary>
        /// Steam and SelvanexBackend report true without any check; types not listed report false.
        /// </summary>
        public bool GetIsSignedIn(SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.GameCenter:
                    return iOS_gamecentermanager.GetIsAuthenticated();
                case SocialType.Google:
                    return playservicesmanager.IsSignedIn();
                case SocialType.facebook:
                    return facebookmanager.IsSignedIn();

                case SocialType.Steam:
                    return true;
                    
                case SocialType.SelvanexBackend:
                    return true;
                    
            }
            return false;
        }
        /// <summary>
        /// Android gives Google, iOS gives GameCenter, and any other platform gives none, for which
        /// GetIsSignedIn returns false.
        /// </summary>
        public static SocialType GetBestSocialTypeForThisPlatform()
        {
            SocialType BestType = SocialType.none;

            if (SEngine.Flags.PlatformIsAndroid)
                BestType = SocialType.Google;
            else if (SEngine.Flags.PlatformIsIOS)
                BestType = SocialType.GameCenter;



            return BestType;
        }
        #endregion

        #region Update
        /// <summary>
        /// A pending sign-in that has not finished keeps its flag set and is checked again on the
        /// next call.
        /// </summary>
        public void UpdateSocialManager()
        {
           
            // Facebook counts as done only when the state is success and both the user info and
            // the friend list are available; success with either still null keeps polling.
            if (SigningInTofacebook_TempVariable)
            {
                // Signed into Fb
                if (facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SignInSuccess &&
                   facebookmanager.GetUserInfo() != null &&
                    facebookmanager.GetUserFriends() != null)
                {
                    List<FacebookUser> FriendList = facebookmanager.GetUserFriends();
                    SigningInTofacebook_TempVariable = false;
                    signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                    User.AddSocialType(SocialType.facebook, 
                        facebookmanager.GetUserInfo().name, 
                        facebookmanager.GetUserInfo().id,
                        facebookmanager.GetUserInfo().accessToken);

                    SetSocialsToUpdate(SocialType.facebook);

                    TrySelvanex();

                    pixManager.RegisterSubAccount(SocialType.facebook, gameSocial, User);

                }
                else if (facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SigninInFailed ||
                    facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.UserCancelled)
                {
                    // Only a cancellation is recorded on the user; a plain failure just ends the
                    // attempt.
                    if (facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.UserCancelled)
                    {
                        User.CanceledSIgnIn(SocialType.facebook);
                    }

                    SigningInTofacebook_TempVariable = false;
                    signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                }
            }


            if (SigningInToGameCenter_TempVariable)
            {
                if (iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SignInSuccess)
                {
                    SigningInToGameCenter_TempVariable = false;
                    signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                    User.AddSocialType(SocialType.GameCenter,
                        iOS_gamecentermanager.GetPlayerName(),
                        iOS_gamecentermanager.GetPlayerID(),
                        "0");

                    SetSocialsToUpdate(SocialType.GameCenter);
                    TrySelvanex();
                }
                else if (iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SigninInFailed ||
                    iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.UserCancelled)
                {
                    if (iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.UserCancelled)
                    {
                        User.CanceledSIgnIn(SocialType.GameCenter);
                    }
                    SigningInToGameCenter_TempVariable = false;
                    signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                }
            }

            sharemanager.UpdateShareManager(screenshotmanager);

            // Nothing is done while the last known status is still SIGNING_IN.
            if (SigningInToGooglePlayCenter_TempVariable && BrasaVel.PlayServices.PlayServicesManager.lastKnownSignInStatus

                    != BrasaVel.PlayServices.SignInStatusKind.SIGNING_IN)
            {

                switch (BrasaVel.PlayServices.PlayServicesManager.lastKnownSignInStatus)
                {
                    case BrasaVel.PlayServices.SignInStatusKind.SIGN_IN_SUCCEEDED:
                        
                        // If the status says succeeded but the manager does not yet report signed
                        // in, the flag stays set and the check repeats on the next call.
                        if(playservicesmanager.IsSignedIn())
                        {
                            SigningInToGooglePlayCenter_TempVariable = false;
                            signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                            User.AddSocialType(SocialType.Google,
                                playservicesmanager.GetPlayerName(),
                                playservicesmanager.GetPlayerUID(),
                                "0");
                            SetSocialsToUpdate(SocialType.Google);

                            TrySelvanex();
                            
                        }
                        break;
                    case BrasaVel.PlayServices.SignInStatusKind.SIGN_IN_FAILED:
                        // Unlike Facebook and Game Center, a Google failure is also recorded with
                        // CanceledSIgnIn.
                        User.CanceledSIgnIn(SocialType.Google);
                        SigningInToGooglePlayCenter_TempVariable = false;
                        signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                        break;
                    // Any other status ends the attempt as a failure without recording anything on
                    // the user.
                    default:
                        SigningInToGooglePlayCenter_TempVariable = false;
                        signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                        break;

                }
                    
            }



            TryLoggingInForUnloggedInSocial();

            // Each entry in the update list gets its own UpdateSocials call, so a type listed
            // twice is updated twice.
            for(int i = 0; i < socialsToUpdate.Count; i++)
            {
                User.UpdateSocials(socialsToUpdate[i], achievementmanager);
            }
            ServerQueryManager.UpdateServerQuerys(User);
        }
        #endregion
        
        List<SocialType> SocialsToRegister;
        /// <summary>
        /// Ignores a type that is already queued, so each type sits in the queue at most once.
        /// </summary>
        public void AddSocialToRegister(SocialType social)
        {
            for(int i = 0; i < SocialsToRegister.Count; i++)
            {
                if (SocialsToRegister[i] == social)
                    return;
            }
            SocialsToRegister.Add(social);
        }
        public void RemoveSocialToRegister(SocialType social)
        {
            if (SocialsToRegister.Contains(social))
                SocialsToRegister.Remove(social);
        }
        /// <summary>
        /// Runs only while the session is connected and the Selvanex manager is not signing in.
        /// Nothing is taken off the queue here; only RemoveSocialToRegister does that.
        /// </summary>
        public void TryLoggingInForUnloggedInSocial()
        {

            if(commsManager.IsSessionConnected)
            {
                if (SocialsToRegister.Count > 0 && !pixManager.IsSigningIn)
                {
                    // try logging them in
                    for (int i = 0; i < SocialsToRegister.Count; i++)
                    {
                        // A queued SelvanexBackend signs in with the platform's best type only if
                        // that platform reports signed in and the user holds its pair; the loop
                        // then carries on.
                        if (SocialsToRegister[i] == SocialType.SelvanexBackend)
                        {
                            if (GetIsSignedIn(GetBestSocialTypeForThisPlatform()))
                            {
                                bool ShouldDo = false;
                                getThisSocialPair(GetBestSocialTypeForThisPlatform(), out ShouldDo);

                                if (ShouldDo)
                                {
                                    pixManager.SignIn(GetBestSocialTypeForThisPlatform(), gameSocial, User);
                                }
                            }

                        }
                        else if (SocialsToRegister[i] != SocialType.SysafenBackend)
                        {
                            // The return limits each call to one sub-account registration. With
                            // [SelvanexBackend, facebook, Google] queued, Selvanex sign-in may be
                            // tried, facebook is registered, and Google waits for a later call;
                            // SysafenBackend is always passed over.
                            pixManager.RegisterSubAccount(SocialsToRegister[i], gameSocial, User);
                            return;
                        }
                    }
                }
            }

            
        }
        public void TrySelvanex()
        {
        }

    
        #region Update After Processes
        public void UpdateAfterBaseDraw(Microsoft.Xna.Framework.Graphics.GraphicsDevice graphics)
        {
            screenshotmanager.UpdatescreenshotstatusAfterBaseDraw(graphics);
        }
        #endregion

        #region Save/Load
        /// <summary>
        /// The order is version, sign-in flag, socials, V1, V2, and LoadSocialManager reads in this
        /// same order.
        /// </summary>
        public void SaveSocialManager(Writer writer)
        {
            writer.WriteInt("s", VersionNumber);
            writer.WriteBool("s", PlayerHasTriedToSigninAtLeastOnce);
            User.SaveSocials(writer);
            User.SaveV1(writer);
            User.SaveV2(writer);
        }

        public void LoadSocialManager(Reader reader)
        {
            int VersionNumberLoaded = 0;
            reader.ReadInt("s", ref VersionNumberLoaded);
            reader.ReadBool("s", ref PlayerHasTriedToSigninAtLeastOnce);
            User.LoadSocials(reader, VersionNumberLoaded);

            // A version 0 save holds only the socials, version 1 adds the V1 block and version 2
            // adds V2; a version 1 save therefore runs LoadV1 and skips LoadV2.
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


        /// <summary>
        /// Sets HasAchievementsToSubmit when the user's achievement data returns true for this
        /// progress.
        /// </summary>
        public void AchievementProgressMade( int Index, float Progress, SocialType socialtype)
        {
            if (User.Achievements.AchievementProgressMade(Index, Progress, socialtype, achievementmanager))
            {
                HasAchievementsToSubmit = true;
            }
        }

        #region ScreenShot
        public void TakeScreenShotAndShare(ShareTarget sharetarget)
        {
            sharemanager.takeScreenShotNowAndShare(sharetarget);
        }
        #endregion

        public List<SocialPair> GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList (SocialManager_SocialType_Deprecate JustGetThisSocialType = SocialManager_SocialType_Deprecate.None,
            bool AddAllToFreindsList = false)
        {
            return PlatformFreindsGetter.GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList(JustGetThisSocialType);
        }

        /// <summary>
        /// Only Facebook can be signed out here; other values do nothing, and the update list keeps
        /// the type either way.
        /// </summary>
        public void SignOutOf(SocialManager_SocialType_Deprecate social)
        {
            if (social == SocialManager_SocialType_Deprecate.Facebook)
            {
                facebookmanager.SignOut();
            }
        }

        /// <summary>
        /// Reads the static Facebook manager, which exists only after a SocialManager has been
        /// built or InitializeFacebookSDK has run.
        /// </summary>
        public static ICallbackManager GetCallbackManager()
        {
            return facebookmanager.GetCallBackManager();
        }

        
        public FacebookUser GetUserInfo ()
        {
            return facebookmanager.GetUserInfo();
        }

        /// <summary>
        /// Set by each constructor and read by TryLoggingInForUnloggedInSocial for the session
        /// state.
        /// </summary>
        internal static SpringCommManager commsManager = null;
    }
}
