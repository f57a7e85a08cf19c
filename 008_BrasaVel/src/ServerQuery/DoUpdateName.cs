/*
 * Sends a display-name update and reports the outcome to the caller as a ServerRequestResponse
 * that carries only an error value. A refusal gives NoInternet straight away. A reply maps to
 * NoError_EverythingIsGreat when the server's flag is true, and to NoInternet or Unassigned_None
 * otherwise.
 */
using System;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    public class UpdateName : DataPacket
    {
        public System.String i;
        public System.String n;
        public UpdateName() { }
    }

    public class UpdateNameResponse : DataPacket
    {
        public bool s;
        public UpdateNameResponse() { }
    }

    class DoUpdateNameRequest
    {
        SocialSereverQueries.DEL_ServerResponseToUpdateName delegateCallback;

        public DoUpdateNameRequest(SocialSereverQueries.DEL_ServerResponseToUpdateName inCallback, UpdateName inDataPacket)
        {
            this.delegateCallback = inCallback;
            DoRequest(inDataPacket);
        }

        void DoRequest(UpdateName inDataPacket)
        {

            // On a false return the delegate runs synchronously, before the constructor finishes.
            if (SpringCommManager.Singleton.DoRequest<UpdateNameResponse>(inDataPacket, CallToDelegate, true) == false)
            {
                Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();
                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                delegateCallback(responseData);
            }
        }

        void CallToDelegate(System.Object inResponse)
        {
            BrasaVel.Server.ServerRequestResponse responseData = new Server.ServerRequestResponse();

            UpdateNameResponse upResp = inResponse as UpdateNameResponse;

            if (upResp == null)
            {
                ErrorDataPacket errDat = inResponse as ErrorDataPacket;
                // A reply that is not an ErrorDataPacket counts as NoInternet, along with the
                // literal no-connection text. There is no timeout case, so TIMEOUT reports
                // Unassigned_None.
                if (errDat == null || errDat.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET")
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;

                }
                else
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                }


            }
            else
            {
                // A false flag gives Unassigned_None, the same value as an unrecognised comms
                // error.
                if (upResp.s) // success
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat;
                }
                else
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                } 

            }
            delegateCallback(responseData);
        }


    }
}
