/*
 * Sends a party rename packet and reports the result as a ServerRespondedToChangePartyNameRequest.
 * That result is built from the error value, the request's t and n, and a success flag. The
 * request object is kept so the reply handler, which receives only the raw response, can echo t
 * and n back to the caller. Each branch of DelegateCallback calls the callback once. Success
 * carries the server's flag with NoError_EverythingIsGreat. No connection, timeout and other
 * errors pass false with NoInternet, ServerTimeOut or Unassigned_None.
 */
using System;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;

using BrasaVel.ServerQuery.Party;

namespace BrasaVel.ServerQuery
{
    class ChangePartyName : DataPacket
    {
        public PartyType t;
        public System.String c;
        public System.String n;
        public System.String m;
    }

    class ChangePartyNameResponse : DataPacket
    {
        public System.Boolean s;
    }

    class DoChangePartyName
    {
        /// <summary>
        /// Kept so DelegateCallback can copy t and n into the reply.
        /// </summary>
        ChangePartyName request;
        SocialSereverQueries.DEL_ServerRespondedToChangePartyName callback;

        public DoChangePartyName(ChangePartyName inRequest, SocialSereverQueries.DEL_ServerRespondedToChangePartyName inCallback)
        {
            request = inRequest;
            callback = inCallback;
            DoRequest(inRequest);
        }

        void DoRequest(ChangePartyName inRequest)
        {
            // If the manager refuses the request, the callback is answered immediately with
            // NoInternet and a false success flag.
            if (SpringCommManager.Singleton.DoRequest<ChangePartyNameResponse>(inRequest, DelegateCallback, /*nonblocking*/true) == false)
            {
                callback(new ServerRespondedToChangePartyNameRequest(BrasaVel.Server.ServerRequestErrorType.NoInternet,
                    inRequest.t, false, inRequest.n));
            }
        }

        void DelegateCallback(System.Object resp)
        {
            ChangePartyNameResponse outResp = resp as ChangePartyNameResponse;

            // With a typed response the error is NoError_EverythingIsGreat even when s is false,
            // so whether the rename took effect is read from the flag, not from the error value.
            if (outResp != null)
            {
                ServerRespondedToChangePartyNameRequest outResponse = new ServerRespondedToChangePartyNameRequest(BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat,
                request.t, outResp.s, request.n);

                callback(outResponse);
                return;
            }

            ErrorDataPacket errDat = resp as ErrorDataPacket;

            // A reply that is neither the typed response nor an ErrorDataPacket is reported as
            // NoInternet, the same as a NO_CONNECTION error.
            if (errDat == null || errDat.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
            {
                ServerRespondedToChangePartyNameRequest outResponse = new ServerRespondedToChangePartyNameRequest(BrasaVel.Server.ServerRequestErrorType.NoInternet,
                    request.t, false, request.n);

                callback(outResponse);
                return;
            }
            else if (errDat.MsgHeadStacks[0] == CommsError.TIMEOUT)
            {
                ServerRespondedToChangePartyNameRequest outResponse = new ServerRespondedToChangePartyNameRequest(BrasaVel.Server.ServerRequestErrorType.ServerTimeOut,
                    request.t, false, request.n);

                callback(outResponse);
                
                return;
            }
            else
            {
                ServerRespondedToChangePartyNameRequest outResponse = new ServerRespondedToChangePartyNameRequest(BrasaVel.Server.ServerRequestErrorType.Unassigned_None,
                    request.t, false, request.n);
                callback(outResponse);
                return;
            }
        }



    }
}
