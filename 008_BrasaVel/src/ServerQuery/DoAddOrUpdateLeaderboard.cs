/*
 * Sends a leaderboard add-or-update packet through the shared comms manager and reports the
 * outcome to a caller-supplied delegate as an AddOrUpdateLeaderboardRequestResponse that carries
 * only an error value. The constructor stores the delegate and issues the request at once. If the
 * manager refuses the request, the delegate can therefore run before the constructor returns.
 * Otherwise CallToDelegate receives either the typed response or an ErrorDataPacket and turns it
 * into an error value.
 */
using System;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    public class AddOrUpdateLeaderboard : DataPacket
    {
        public System.String i;
        public System.String n;
        public System.Int32 s;
        public System.String c;
        public AddOrUpdateLeaderboard() { }
    }

    public class AddOrUpdateLeaderboardResponse : DataPacket
    {
        public bool s;
        public AddOrUpdateLeaderboardResponse() { }
    }

    class DoAddOrUpdateLeaderboard
    {

        /// <summary>
        /// Set before DoRequest runs, because both the refusal path and CallToDelegate call it.
        /// </summary>
        SocialSereverQueries.DEL_ServerRespondedToAddOrUpdateLeaderboard delegateCallback;

        
        public DoAddOrUpdateLeaderboard(SocialSereverQueries.DEL_ServerRespondedToAddOrUpdateLeaderboard inDel, AddOrUpdateLeaderboard inData)
        {
            delegateCallback = inDel;
            DoRequest(inData);
        }


        void DoRequest(AddOrUpdateLeaderboard inData)
        {
            // On a false return the delegate is answered at once with NoInternet.
            if (SpringCommManager.Singleton.DoRequest<AddOrUpdateLeaderboardResponse>(inData, CallToDelegate, /*nonblocking*/true) == false)
            {
                Leaderboard.AddOrUpdateLeaderboardRequestResponse responseData = new Leaderboard.AddOrUpdateLeaderboardRequestResponse();
                responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                
                delegateCallback(responseData);
            }
        }

        void CallToDelegate(System.Object resp)
        {

            AddOrUpdateLeaderboardResponse outResp = resp as AddOrUpdateLeaderboardResponse;

            Leaderboard.AddOrUpdateLeaderboardRequestResponse responseData = new Leaderboard.AddOrUpdateLeaderboardRequestResponse();

            // Any reply that is not the typed response is treated as a failure. A reply that is
            // not an ErrorDataPacket counts as NoInternet, the same as the literal no-connection
            // text. Any other error text maps to Unassigned_None.
            if (outResp == null)
            {

                ErrorDataPacket errDat = resp as ErrorDataPacket;

                if (errDat == null || errDat.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET")
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                }
                else
                {
                    responseData.error = BrasaVel.Server.ServerRequestErrorType.Unassigned_None;
                }

            }
            else // it worked
            {
                // A delivered response whose flag is false also reports Unassigned_None, so a
                // server rejection and an unrecognised comms error produce the same error value.
                if (outResp.s)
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
