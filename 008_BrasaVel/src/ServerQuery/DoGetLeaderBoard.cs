/*
 * Fetches leaderboard entries with a GetLeaderboard packet and returns them in a
 * GetLeaderboardRequestResponse. On success the reply's entry list is handed over with
 * NoError_EverythingIsGreat; otherwise only the error is set. There is no TIMEOUT branch, so any
 * error other than the no-connection text reports Unassigned_None.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    public class GetLeaderboard : DataPacket
    {
        public System.String i;
        public System.Int32 n;
        public System.Int32 s;
        public LeaderboardType t;
        public System.Collections.Generic.List<System.String> g;
        public GetLeaderboard() { }
    }

    public class GetLeaderboardResponse : DataPacket
    {
        public System.Collections.Generic.List<Leaderboard.BaseBoardEntry> e;
        public GetLeaderboardResponse() { }
    }

    class DoGetLeaderboard
    {
        SocialSereverQueries.DEL_ServerRespondedToGetLeaderboard delegateCallback;
        
        public DoGetLeaderboard(SocialSereverQueries.DEL_ServerRespondedToGetLeaderboard inDelegate, GetLeaderboard inData)
        {
            this.delegateCallback = inDelegate;
            DoRequest(inData);
        }

        
        void DoRequest(GetLeaderboard inData)
        {
            // A refusal means the delegate gets NoInternet straight away.
            if (SpringCommManager.Singleton.DoRequest<GetLeaderboardResponse>(inData, CallToDelegate, /*nonblocking*/true) == false)
            {
                Leaderboard.GetLeaderboardRequestResponse responseData = new Leaderboard.GetLeaderboardRequestResponse();
                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                delegateCallback(responseData);
            }
        }
        

        void CallToDelegate(System.Object resp)
        {
            GetLeaderboardResponse outResp = resp as GetLeaderboardResponse;

            // Created before branching so every path ends in the single delegate call at the
            // bottom.
            Leaderboard.GetLeaderboardRequestResponse outResponse = new Leaderboard.GetLeaderboardRequestResponse();

            if (outResp == null)
            {

                ErrorDataPacket errDat = resp as ErrorDataPacket;
                if (errDat == null || errDat.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET")
                {
                    outResponse.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;

                }
                else
                {
                    outResponse.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;

                }
            }
            else // it worked
            {
                outResponse.error = BrasaVel.Server.ServerRequestErrorType.NoError_EverythingIsGreat;
                // Only the list reference is assigned, so the caller receives the same list object
                // the reply packet holds.
                outResponse.entries = outResp.e;
            }

            delegateCallback(outResponse);

        }
        
    }
}
