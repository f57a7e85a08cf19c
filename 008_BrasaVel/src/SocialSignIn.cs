/*
 * Polls pending sign-ins to Facebook, Game Center and Google Play, and turns each finished one
 * into user data. Each social has a flag that marks a sign-in in progress. For each set flag,
 * UpatdeSocialSignIn checks that social's manager. On success it adds the account to the user,
 * lists the social for updating and flags a sub-account to register on the server. On failure or
 * cancel it clears the flag and reports failure. A flag that is still set is checked again on the
 * next call.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;

namespace BrasaVel
{
    public class SocialSignIn
    {
        /// <summary>
        /// This class clears each flag only when its sign-in ends in success, failure or cancel.
        /// </summary>
        public bool SigningInTofacebook_TempVariable;
        public bool SigningInToGameCenter_TempVariable;
        public bool SigningInToGooglePlayCenter_TempVariable;
        public SocialSignIn()
        {
            SigningInToGameCenter_TempVariable = false;
            SigningInTofacebook_TempVariable = false;
            SigningInToGooglePlayCenter_TempVariable = false;
        }

        // yeah it should be here, this is where the socialsignin should be fully set up,
        // and its state can be found out
        public void UpatdeSocialSignIn(UserData User, ref SocialSignInStateAndeErrors signinstate, out List<SocialType> SetTheseSocialsToUpdate, ref bool HasSubAccountToRegisterOnServer)
        {

            // The out list stays null when nothing succeeds on this call, so callers get null
            // rather than an empty list.
            SetTheseSocialsToUpdate = null;
            #region Update Facebook sign status

            // Success needs the success state plus non-null user info and friends. If the state is
            // success but either is null, neither branch runs and the flag stays set for the next
            // call.
            if (SigningInTofacebook_TempVariable)
            {
                if (SocialManagerMain.facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SignInSuccess
                    && SocialManagerMain.facebookmanager.GetUserInfo() != null
                    && SocialManagerMain.facebookmanager.GetUserFriends() != null)
                {
                    List<string> frienDisplayNames_FB = SocialManagerMain.facebookmanager.GetUserFriends();
                    SigningInTofacebook_TempVariable = false;
                    signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                    User.AddSocialType(SocialType.Facebook, SocialManagerMain.facebookmanager.GetUserInfo().name, SocialManagerMain.facebookmanager.GetUserInfo().id, SocialManagerMain.facebookmanager.GetUserInfo().accessToken, false);
                    if (SetTheseSocialsToUpdate == null)
                    {
                        SetTheseSocialsToUpdate = new List<SocialType>();
                    }
                    // This parameter is only ever set to true here, so a true value passed in
                    // stays true.
                    HasSubAccountToRegisterOnServer = true;
                    SetTheseSocialsToUpdate.Add(SocialType.Facebook);
                    TrySelvanex();
                }
                else if (SocialManagerMain.facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SigninInFailed
                    || SocialManagerMain.facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.UserCancelled)
                {
                    // Only a cancel is recorded on the user. A plain failure just clears the flag,
                    // and both report SigninInFailed.
                    if (SocialManagerMain.facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.UserCancelled)
                    {
                        User.CanceledSIgnIn(SocialType.Facebook);
                    }
                    SigningInTofacebook_TempVariable = false;
                    // signinstate is overwritten by each social in the order Facebook, Game
                    // Center, Google Play, so the last one to finish on a call decides the result.
                    // For example, Facebook succeeding and Game Center failing on the same call
                    // leaves SigninInFailed.
                    signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                }
            }
            #endregion

            #region Update Gamecenter sign in status
            if (SigningInToGameCenter_TempVariable)
            {
                if (SocialManagerMain.iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SignInSuccess)
                {
                    SigningInToGameCenter_TempVariable = false;
                    signinstate = SocialSignInStateAndeErrors.SignInSuccess;

                    // Game Center and Google Play pass "0" as the access token, where Facebook
                    // passes the token from its user info.
                    User.AddSocialType(SocialType.IOS_GameCentre, SocialManagerMain.iOS_gamecentermanager.GetPlayerName(), SocialManagerMain.iOS_gamecentermanager.GetPlayerID(), "0", false);
                    if (SetTheseSocialsToUpdate == null)
                    {
                        SetTheseSocialsToUpdate = new List<SocialType>();
                    }
                    if (!SetTheseSocialsToUpdate.Contains(SocialType.IOS_GameCentre))
                    {
                        SetTheseSocialsToUpdate.Add(SocialType.IOS_GameCentre);
                    }
                    HasSubAccountToRegisterOnServer = true;
                    TrySelvanex();
                }
                else if (SocialManagerMain.iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SigninInFailed
                    || SocialManagerMain.iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.UserCancelled)
                {
                    if (SocialManagerMain.iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.UserCancelled)
                    {
                        User.CanceledSIgnIn(SocialType.IOS_GameCentre);
                    }

                    SigningInToGameCenter_TempVariable = false;
                    signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                }
            }
            #endregion

            #region Update GooglePlay sign in status
            if (SigningInToGooglePlayCenter_TempVariable)
            {
                // Reads the static last-known status rather than the manager instance. While it is
                // SIGNING_IN, nothing changes and the flag stays set.
                if (BrasaVel.PlayServices.PlayServicesManager.lastKnownSignInStatus != BrasaVel.PlayServices.SignInStatusKind.SIGNING_IN)
                {

                    if (BrasaVel.PlayServices.PlayServicesManager.lastKnownSignInStatus == BrasaVel.PlayServices.SignInStatusKind.SIGN_IN_SUCCEEDED)
                    {
                        // If the status says succeeded but IsSignedIn returns false, nothing is
                        // done and the same check repeats on the next call.
                        if (SocialManagerMain.playservicesmanager.IsSignedIn())
                        {
                            SigningInToGooglePlayCenter_TempVariable = false;
                            signinstate = SocialSignInStateAndeErrors.SignInSuccess;

                            User.AddSocialType(SocialType.GooglePlayServices, SocialManagerMain.playservicesmanager.GetPlayerName(), SocialManagerMain.playservicesmanager.GetPlayerUID(), "0", false);
                            if (SetTheseSocialsToUpdate == null)
                            {
                                SetTheseSocialsToUpdate = new List<SocialType>();
                            }
                            SetTheseSocialsToUpdate.Add(SocialType.GooglePlayServices);
                            HasSubAccountToRegisterOnServer = true;
                            TrySelvanex();
                        }
                    }
                    else
                    {
                        // Here the user record is made for SIGN_IN_FAILED. Any other finished
                        // status that is not success clears the flag without that record.
                        if (BrasaVel.PlayServices.PlayServicesManager.lastKnownSignInStatus == BrasaVel.PlayServices.SignInStatusKind.SIGN_IN_FAILED)
                        {
                            User.CanceledSIgnIn(SocialType.GooglePlayServices);
                        }
                        SigningInToGooglePlayCenter_TempVariable = false;
                        signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                    }
                }
            }
            #endregion
        }

        public void TrySelvanex()
        {
        }
    }
}
