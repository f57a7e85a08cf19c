/*
 * Sends one event score, with its event, player and clan ids, to the server and reports the
 * outcome through a Del_SentScoreReply callback.
 */
using System;

using Spring.Comms;
using Spring.Comms.Response;

using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Events
{
    class DoSendScoreRequests
    {

        public DoSendScoreRequests(SubmitScoreRequest scorerequests, Del_SentScoreReply inCallback )
        {



            Set_GameEventSubmitEventRequest_Handler handler = new Set_GameEventSubmitEventRequest_Handler();
            {//protobuffers
                Set_GameEventSubmitEventRequest request = new Set_GameEventSubmitEventRequest();
                {
                    request.EID = scorerequests.EventUID;
                    request.ID = scorerequests.PIXID;
                    request.SCORE = scorerequests.Score;
                    request.CID = scorerequests.ClanID;

                }

                bool didsend = SpringCommManager.Singleton.DoRequest<Set_GameEventSubmitEventRequest_Response>(request, delegate(object inResponse)
                {
                    // An error packet or a null response reports NoInternet.
                    if (inResponse is ErrorDataPacket)
                    {
						inCallback(ServerRequestErrorType.NoInternet);
						return;
                        
                        
                    }
					Set_GameEventSubmitEventRequest_Response response = (Set_GameEventSubmitEventRequest_Response)inResponse;
                    if (response == null)
                    {
                        System.Console.WriteLine("Set_GameEventSubmitEventRequest FAILED");
						inCallback(ServerRequestErrorType.NoInternet);
						return;
                    }

                    // Updated true and false both report NoError_EverythingIsGreat, so any parsed
                    // reply counts as a successful submit and lets EventScoreHandler drop the
                    // queued score.
                    if (response.Updated)
                    {
						inCallback(ServerRequestErrorType.NoError_EverythingIsGreat);
                    }
                    else
                    {
						inCallback(ServerRequestErrorType.NoError_EverythingIsGreat);
                    }

                }, true);
                // A false return means no reply will come, so NoInternet is reported before the
                // constructor returns.
                if(didsend == false)
                    inCallback(ServerRequestErrorType.NoInternet);
                    


            }//protobuffers
        }
    }
}
