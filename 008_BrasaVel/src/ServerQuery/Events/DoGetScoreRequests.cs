/*
 * Turns one ScoreRequest into a single leaderboard request and reports through a DelGetScoreResult
 * callback. The ScoreRequest fields choose single or multiple ids, clan or player mode, the window
 * start and count, and the leaderboard type. Entries in the reply become ScoreEntry values; an
 * empty or missing list, an error packet or a failed send gives a null list with NoInternet.
 */
using System;
using System.Collections.Generic;

using Spring.Comms;
using Spring.Comms.Core.GameEvents;
using Spring.Comms.Response;

using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Events
{
    class DoGetScoreRequests
    {


        public DoGetScoreRequests(ScoreRequest scorerequests, DelGetScoreResult inCallback )
        {



            Get_GameEventLeaderBoard_Handler handler = new Get_GameEventLeaderBoard_Handler();
            {//protobuffers
                Get_GameEventLeaderBoard request = new Get_GameEventLeaderBoard();
                {
                    request.EventID = scorerequests.LeaderBoardUID;
                }

                if(scorerequests.IsGettingByPixID == false)
                {
                    // Set only for clan lookups; player lookups leave ISCLAN untouched.
                    request.ISCLAN = true;

                }           
                
                
                
                // More than one id goes in IDSTOGET and ID is not assigned; none sets ID to null;
                // exactly one goes in ID.
                if(scorerequests.PixID_OrClan.Count > 1)
                {
                    request.IDSTOGET = scorerequests.PixID_OrClan;
                }
                else  
                    if(scorerequests.PixID_OrClan.Count == 0)
                    {
                       request.ID = null;
                    }
                    else
                    {
                       request.ID = scorerequests.PixID_OrClan[0];
                    }
                    
                    
                    
                request.START = scorerequests.GetBelow;
				// START equals GetBelow here, so the Math.Max term is 0 and NOENT is GetAbove - 1.
				// Example: GetBelow 5 and GetAbove 10 give START 5 and NOENT 9.
				request.NOENT = Math.Max(request.START - scorerequests.GetBelow, 0) + scorerequests.GetAbove - 1;
                
                
                request.LTYPE = EVENTLEADERBOARDTYPE.EVENTLEADERBOARDTYPE_REGULAR;
                
                
                // A rank of 1 or more replaces START with a zero-based position, rank 1 giving
                // START 0, and switches to FORCESTART; NOENT is not recomputed. The default -1
                // skips this.
                if(scorerequests.ForceGetThisRank >= 1)
                {
                    request.START = scorerequests.ForceGetThisRank - 1;
                    request.LTYPE = EVENTLEADERBOARDTYPE.EVENTLEADERBOARDTYPE_FORCESTART;
                }
                
                
                
                // A null ID, as from an empty PixID_OrClan, also forces FORCESTART whatever
                // ForceGetThisRank is.
                if(request.ID == null)
                {
                    request.LTYPE = EVENTLEADERBOARDTYPE.EVENTLEADERBOARDTYPE_FORCESTART;
                }
                
                    
                

            bool IsSuccess = SpringCommManager.Singleton.DoRequest<Get_GameEventLeaderBoard_Response>(request, delegate(object inResponse)
                {
                    if (inResponse is ErrorDataPacket)
                    {
						inCallback(null, ServerRequestErrorType.NoInternet);
						return;
                        
                        
                    }
					Get_GameEventLeaderBoard_Response response = (Get_GameEventLeaderBoard_Response)inResponse;
                    if (response == null)
                    {
                        System.Console.WriteLine("Set_GameEventSubmitEventRequest FAILED");
						inCallback(null, ServerRequestErrorType.NoInternet);
						return;
                    }
                    if(response.LBES == null)
                    {
                        System.Console.WriteLine("Set_GameEventSubmitEventRequest FAILED");
						inCallback(null, ServerRequestErrorType.NoInternet);
						return;
                        
                    }


                    // Only a non-empty LBES counts as success; every other path passes a null
                    // list, so callers check the error first.
                    if (response.LBES.Count != 0 )
                    {
						
                        List<ScoreEntry> ReturnedScores = new List<ScoreEntry>();
                        foreach(LBE_Packet eachpacket in response.LBES)
                        {
                            // PIX_ID holds the packet ID after SocialTypes.StripPrepend, not the
                            // raw ID.
                            string userPixID =  SocialTypes.StripPrepend(eachpacket.ID);
                            
                            ReturnedScores.Add(
                            new ScoreEntry()
                            {
                                PIX_ID = userPixID,//NB careful at strip here
                                Rank = eachpacket.Rank,
                                Score = eachpacket.Score,
                                UserName = eachpacket.Name
                            }
                                               );
                            
                        }
                        
                        inCallback(ReturnedScores, ServerRequestErrorType.NoError_EverythingIsGreat);
						return;
                    }
                    else
                    {
						inCallback(null, ServerRequestErrorType.NoInternet);
                    }

                }, true);
                // A false return means no reply will come, so the failure is reported before the
                // constructor returns.
                if(IsSuccess == false)
						inCallback(null, ServerRequestErrorType.NoInternet);
                    
                    

                
                

            }//protobuffers
        }
    }
}
