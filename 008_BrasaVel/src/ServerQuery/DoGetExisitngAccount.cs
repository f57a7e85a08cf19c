/*
 * Looks up an existing account on the server and reports it to the caller as a
 * ServerRequestResponse. The constructor copies p and s from the GetAccount packet before sending,
 * because the reply carries only i and the delegate needs the requested values echoed back. On
 * success, i is passed through SocialTypes.StripPrepend and returned as gameId. Failures yield a
 * response with only the error set.
 */
using System;
using Spring.Comms;
using Spring.Comms.Request;

using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    class DoGetExisitngAccount
    {
        SocialSereverQueries.DEL_ServerResponse_GetExisiting outD;
        /// <summary>
        /// Copied from the request's p. It is returned as pixId on success only; failure responses
        /// leave pixId unset.
        /// </summary>
        System.String pixID;

        SocialType socialTypeRequested;

        public DoGetExisitngAccount(GetAccount requestData, 
                                    SocialSereverQueries.DEL_ServerResponse_GetExisiting _outdeligate)
        {
            this.outD = _outdeligate;
            pixID = requestData.p;
            socialTypeRequested = requestData.s;
            DoRequest(requestData);
        }

        private void DoRequest(GetAccount requestData)
        {
            // On a false return the delegate is called synchronously with NoInternet.
            if (SpringCommManager.Singleton.DoRequest<GetAccountResponse>(requestData, CallToDelegate,true) == false) // the true is for non blocking
            {
                BrasaVel.Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();
                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                this.outD(responseData);
            }
        }

        private void CallToDelegate(object inResponse)
        {
            GetAccountResponse gelAcct = inResponse as GetAccountResponse;

            if (gelAcct == null)
            {
                ErrorDataPacket errDat = inResponse as ErrorDataPacket;
                // A reply that is not an ErrorDataPacket is treated like NO_CONNECTION. TIMEOUT
                // maps to ServerTimeOut and every other error text maps to Unassigned_None.
                if (errDat == null || errDat.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    BrasaVel.Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                    this.outD(responseData);
                    return;
                }
                else if (errDat.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    BrasaVel.Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.ServerTimeOut;
                    this.outD(responseData);
                    return;
                }
                else 
                {
                    BrasaVel.Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                    this.outD(responseData);
                    return;
                }
            }

            // Reached only with a typed GetAccountResponse. The reply's i goes through
            // StripPrepend, while socialType is the one the caller asked for rather than one read
            // from the reply.
            BrasaVel.Server.ServerRequestResponse respDat = new Server.ServerRequestResponse();
            respDat.error = BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat;
            respDat.pixId = pixID;
            respDat.gameId = SocialTypes.StripPrepend(gelAcct.i);
            respDat.socialType = socialTypeRequested;
            this.outD(respDat);
        }



    }




}
