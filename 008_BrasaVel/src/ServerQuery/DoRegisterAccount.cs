/*
 * Registers a social sub-account by logging in through SpringCommManager.LoginWithSubAccount, and
 * reports the outcome to a SelvanexManager delegate as a SubAccountServerResponse. The constructor
 * records the requested social type and the sub-account id before DoRequest rewrites the id, so
 * the reply carries the id as the caller passed it. Comms and login errors are reduced to a few
 * error values. A Sub_LoginResponse is unpacked from its PIXID and ATOK strings, which may hold
 * several colon-separated entries paired by position. Each id is classified with
 * SocialTypes.GetSocialTypeFromID and stored after StripPrepend.
 */
using System;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;
using BrasaVel.ServerQuery.SubAccounts;

namespace BrasaVel.ServerQuery
{
/// <summary>
/// Input holder for a registration. DoRequest passes its fields one by one to LoginWithSubAccount
/// rather than sending the object.
/// </summary>
public class RegisterAccountRequest
{
    public SocialType socialTypeToAdd;
    public string selvanexID;
    public string subAccountID;
    public string accessToken;
    public System.String displayName;
}

    class DoRegisterAccount
    {
        BrasaVel.Selvanex.SelvanexManager.DEL_ServerResponseToRegisterAccount delegateCallback;
        SocialType registerSocialType;

        /// <summary>
        /// Separator for the multi-entry PIXID and ATOK strings in a login reply.
        /// </summary>
        static char NameDelimiters = ':';

         SocialType SocialTypeRequested;
         /// <summary>
         /// Captured before DoRequest replaces ':' with '_', so OriginalSocialTypeUID is built from
         /// the caller's unmodified id.
         /// </summary>
         string SubAccountUID;

        public DoRegisterAccount(RegisterAccountRequest request, BrasaVel.Selvanex.SelvanexManager.DEL_ServerResponseToRegisterAccount inDelegate)
        {
        
            this.SubAccountUID = request.subAccountID ;
            this.SocialTypeRequested = request.socialTypeToAdd;
            registerSocialType = request.socialTypeToAdd;
            delegateCallback = inDelegate;

            DoRequest( request);
        }

        public void DoRequest(RegisterAccountRequest request)
        {
            String accessCode = request.accessToken;
            // This rewrites the caller's request object in place; for example "a:b" is sent as
            // "a_b". The unmodified value was already saved in SubAccountUID.
            request.subAccountID = request.subAccountID.Replace(':', '_');
            // On a false return the delegate is answered at once with NoInternet.
            if (SpringCommManager.Singleton.LoginWithSubAccount(accessCode, request.socialTypeToAdd, CallToDelegate, request.selvanexID, request.subAccountID) == false)
            {
                SubAccountServerResponse errot = new SubAccountServerResponse();
                errot.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                delegateCallback(errot);
            }


        }


        void CallToDelegate(System.Object inResponse)
        {
            Sub_LoginResponse dLogin = inResponse as Sub_LoginResponse;
            // Any reply other than a Sub_LoginResponse is handled in this block and returns before
            // the success code below.
            if (dLogin == null)
            { // we can assume it's a comms error until proven idf not
                Spring.Comms.ErrorDataPacket errDat = inResponse as Spring.Comms.ErrorDataPacket;

                // Unlike the other request classes, a reply that is not an ErrorDataPacket reports
                // ServerTimeOut rather than NoInternet.
                if (errDat == null) // timeout
                { // there's no pixIDand we cannot connect to internet
                    SubAccountServerResponse errot = new SubAccountServerResponse();
                    errot.error = BrasaVel.Server.ServerRequestErrorType.ServerTimeOut;
                    delegateCallback(errot);
                    return;
                }
                // A null MsgHeadStacks, NO_CONNECTION and TIMEOUT all map to ServerTimeOut. The
                // null test comes first, so the index is never read on a null array.
                if (errDat.MsgHeadStacks == null || errDat.MsgHeadStacks[0] == CommsError.NO_CONNECTION || errDat.MsgHeadStacks[0] == CommsError.TIMEOUT)
                { // there's no pixIDand we cannot connect to internet
                    SubAccountServerResponse errot = new SubAccountServerResponse();
                    errot.error = BrasaVel.Server.ServerRequestErrorType.ServerTimeOut;

                    delegateCallback(errot);
                    return;
                }
                else if (errDat.MsgHeadStacks[0] == LoginError.FACEBOOK_PIX_ID_CONFLICT ||
                         errDat.MsgHeadStacks[0] == LoginError.GAME_PIX_ID_CONFLICT ||
                         errDat.MsgHeadStacks[0] == LoginError.GOOGLE_PIX_ID_CONFLICT)
                {
                    // Only the three provider PIX id conflicts get their own value,
                    // PixID_Conflict.
                    SubAccountServerResponse r = new SubAccountServerResponse();
                    r.error = BrasaVel.Server.ServerRequestErrorType.PixID_Conflict;
                    this.delegateCallback(r);
                    return;
                }
                else if (errDat.MsgHeadStacks[0] == LoginError.FACEBOOK_NO_SUB_ACCOUNT ||
                         errDat.MsgHeadStacks[0] == LoginError.GOOGLE_NO_SUB_ACCOUNT ||
                         errDat.MsgHeadStacks[0] == LoginError.GAME_NO_SUB_ACCOUNT) // we do we care abot this error.
                {
                    // This branch and the provider-fail, GAME_PIX_ID_NOT_THERE and
                    // PIX_NO_SUB_ACCOUNT branches all report Unassigned_None, the same as the
                    // final else; they differ only in which message texts they name.
                    SubAccountServerResponse r = new SubAccountServerResponse();
                    r.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                    this.delegateCallback(r);
                    
                    return;
                }

                else if (errDat.MsgHeadStacks[0] == LoginError.FACEBOOK_PROVIDER_FAIL ||
                         errDat.MsgHeadStacks[0] == LoginError.GOOGLE_PROVIDER_FAIL ||
                         errDat.MsgHeadStacks[0] == LoginError.GAME_PROVIDER_FAIL)
                {
                    SubAccountServerResponse r = new SubAccountServerResponse();
                    r.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                    this.delegateCallback(r);

                    return;
                }
                else if (errDat.MsgHeadStacks[0] == LoginError.GAME_PIX_ID_NOT_THERE)
                {
                    SubAccountServerResponse r = new SubAccountServerResponse();
                    r.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                    this.delegateCallback(r);

                    return;
                }
                else if (errDat.MsgHeadStacks[0] == LoginError.PIX_NO_SUB_ACCOUNT)
                {
                    SubAccountServerResponse r = new SubAccountServerResponse();
                    r.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                    this.delegateCallback(r);

                    return;
                }
                else if (errDat.MsgHeadStacks[0] == LoginError.PIX_ACCES_TOKEN_WRONG)
                {
                    SubAccountServerResponse r = new SubAccountServerResponse();
                    // The wrong-token error maps to Facebook_RejectAToken whatever social type was
                    // requested.
                    r.error = BrasaVel.Server.ServerRequestErrorType.Facebook_RejectAToken;
                    this.delegateCallback(r);
                    return;
                }
                else
                {
                    SubAccountServerResponse r = new SubAccountServerResponse();
                    r.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                    this.delegateCallback(r);

                    return;
                }


            }

            // Success path. When PIXID is null, the response is marked NoError_EverythingIsGreat
            // and no ids are set.
            string PIXID = dLogin.PIXID;
            string aToken = dLogin.ATOK;
            SubAccountServerResponse outData = new SubAccountServerResponse();

            if (PIXID != null)
            {

                // With a delimiter present, the ids and tokens are paired by index; ids whose type
                // is neither Selvanex nor this game are ignored.
                if (PIXID.IndexOf(NameDelimiters) > -1)
                {
                    // Decode multiple eSocialTypes.
                    string[] PIXID_Array = PIXID.Split(NameDelimiters, StringSplitOptions.None);
                    // aToken needs at least as many entries as PIXID, because aToken_Array[i] is
                    // read for each matched id. For example, PIXID "x:y" with ATOK "t1:t2" pairs x
                    // with t1 and y with t2.
                    string[] aToken_Array = aToken.Split(NameDelimiters, StringSplitOptions.None);
                    int PIXarrayLength = PIXID_Array.Length;
                    int accessTArrayLength = aToken_Array.Length;

                    // there might be added sub accounts returned
                    for (int i = 0; i < PIXID_Array.Length; i++)
                    {
                        string idString = PIXID_Array[i];

                        // If two ids in the list resolve to the same type, the later one
                        // overwrites the earlier.
                        SocialType returnSocial = SocialTypes.GetSocialTypeFromID(idString);

                        // we do not check the access tokens for the sub accounts.
                        if (returnSocial == SocialType.Selvanex)
                        {
                            outData.SelvanexUIDReturnedFromServer = SocialTypes.StripPrepend(idString);
                            outData.SelvanexAccessTokenFromServer = aToken_Array[i];
                        }
                        else if (returnSocial == SocialManagerMain.ThisGameSocial)
                        {
                            // SocialManagerMain.ThisGameSocial decides which entry is treated as
                            // the game's own account.
                            outData.GameUIDReturnedFromServer = SocialTypes.StripPrepend(idString);
                            outData.GameIDAccessTokenFromServer =aToken_Array[i];

                        }

                    }




                }
                else
                {
                    // A single id is used only when it is a Selvanex id; any other type leaves the
                    // outputs unset.
                    SocialType returnSocial = SocialTypes.GetSocialTypeFromID(PIXID);

                    // this is whats happening when SELVANEX is not in the [pixnames[] PIXID][socialtypes[] UID]
                    if (returnSocial == SocialType.Selvanex)
                    {
                        outData.SelvanexUIDReturnedFromServer = SocialTypes.StripPrepend(PIXID);
                        outData.SelvanexAccessTokenFromServer = aToken;

                    }
                }

            }
            else
            {
                // Only this branch sets an error value on success; a non-null PIXID leaves error
                // at SubAccountServerResponse's initial value.
                outData.error = BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat;
            }


            // Filled on every path that reaches here, from the id saved before the colon rewrite.
            outData.OriginalSocialTypeUID = SocialTypes.StripPrepend(SubAccountUID);
            outData.SocialTyoeRequested = SocialTypeRequested;
            this.delegateCallback(outData);


        }




    }
}
