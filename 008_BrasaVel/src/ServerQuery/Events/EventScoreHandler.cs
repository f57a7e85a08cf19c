/*
 * Keeps a static queue of event scores for the server and runs both score submission and
 * leaderboard fetching, each finished by a poll method. CheckScoresToSubmit merges scores into
 * ScoresToSubmit, and SubmitScoresNow sends the first through DoSendScoreRequests. Once the reply
 * clears IsWaiting, UpdateEventScoreHandler drops what was sent if it succeeded. GetScoreNow
 * starts a DoGetScoreRequests fetch; ServerGotScores collects its entries and UpdateGetScores
 * hands them to user.livestats. Both paths share IsWaiting and error, so the latest reply decides
 * what either poll sees.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using BrasaVel.ServerQuery;
using BrasaVel.ServerQuery.Events;
using BrasaVel.Server;


namespace BrasaVel.ServerQuery.Events
{
    class EventScoreHandler
    {
        
        
        /// <summary>
        /// Copy of the queued score being sent, taken when a submit starts. On completion it
        /// decides which queued entries to remove.
        /// </summary>
        static internal List<EventScoreInfo> TheseScoresAreSubmitting;
        
        /// <summary>
        /// Set just before a submit or fetch starts and cleared by its reply handler; while true,
        /// both poll methods return false.
        /// </summary>
        static bool IsWaiting = false;
        
        /// <summary>
        /// Written by both reply handlers; its default, NoError_EverythingIsGreat, reads as success
        /// until a reply sets it.
        /// </summary>
        static ServerRequestErrorType error;
        
        static List<ScoreEntry> returnedscores = new List<ScoreEntry>();
        
        
        
        //LeaderBoard scores
        static string  LeaderBoardID;
        /// <summary>
        /// UpdateGetScores passes its negation, true for clan fetches, to GotLeaderboard.
        /// </summary>
        static bool IsgettingPlayerScoresNotClan;
        
        
        /// <summary>
        /// Pending scores; UpdateEventScoreHandler removes an entry when a successful submit
        /// matches both its EventUID and Score.
        /// </summary>
        internal static List<EventScoreInfo> ScoresToSubmit = new List<EventScoreInfo>();
        
        
        
        
        
        /// <summary>
        /// Merges incoming scores into ScoresToSubmit by EventUID. Example with {E1, 100} queued
        /// and {E1, 150} arriving: with IsSubmittingScoresNow false the queued score becomes 150;
        /// with it true the queue ends as {E1, 100}, {E1, 150}. An equal score adds nothing either
        /// way.
        /// </summary>
        internal static void CheckScoresToSubmit(List<EventScoreInfo> _ScoresToSubmit, bool IsSubmittingScoresNow)
        {
            //get all our scores that are currently waiting for update
            
            //for Each event score to submit
            for(int IndexScores = 0;    IndexScores < _ScoresToSubmit.Count; IndexScores ++ )
            {
                // Left false for a changed score while submitting, so the score is appended; the
                // incoming object itself is queued, not a copy.
                bool DidGetMatchingPair = false;
                
                //Foreach scores to submit waiting list
                for(int Indexscorestosubmit = 0; Indexscorestosubmit < ScoresToSubmit.Count; Indexscorestosubmit ++)
                {
                    //if we have entry for that event
                    if(ScoresToSubmit[Indexscorestosubmit].EventUID ==  _ScoresToSubmit[IndexScores].EventUID)
                    {
                        // if the scores dont match
                        if(ScoresToSubmit[Indexscorestosubmit].Score !=  _ScoresToSubmit[IndexScores].Score )
                        {    
                            //IF SCORE NOT UPDATING BY OTHER THREAD INTERT NEW SCORE
                            if(IsSubmittingScoresNow == false)
                            {
                                // update the score
                                ScoresToSubmit[Indexscorestosubmit].Score = _ScoresToSubmit[IndexScores].Score;
                                DidGetMatchingPair = true;
                            }
                        }
                        // if the scores DO match
                        else
                            if(ScoresToSubmit[Indexscorestosubmit].Score ==  _ScoresToSubmit[IndexScores].Score)
                            {
                                //do nothing, we already have latetst score
                                DidGetMatchingPair = true;
                            }
                        
                        
                        
                        
                    }
                    
                }
                
                
                
                
                
                
                // if after looking through found event waw not it the list, add new event
                if(DidGetMatchingPair == false)
                {
                    // queue this score for submitting
                    ScoresToSubmit.Add(_ScoresToSubmit[IndexScores]);
                }
                
                
            }//for Each event score to submit
            
        }
        
        
        
        
        
        
        
        
        
        
        
        
        
        /// <summary>
        /// Sends only the first queued score and keeps only that one in
        /// TheseScoresAreSubmitting.
        /// </summary>
        internal static void SubmitScoresNow(UserData user)
        {
            

            List<SubmitScoreRequest> Requests = new List<SubmitScoreRequest>();

            // Rebuilt on each call, so with an empty queue it ends empty, nothing is sent and
            // IsWaiting keeps its value.
            TheseScoresAreSubmitting = new List<EventScoreInfo>();
            
           for(int IndexScore = 0; IndexScore < ScoresToSubmit.Count; IndexScore ++)
            {
              // A copy, so a later overwrite of the queued entry's Score does not change what
              // UpdateEventScoreHandler matches. Example: 100 is sent and the entry is raised to
              // 150 meanwhile; no 100 entry remains to remove, so 150 stays for the next submit.
              TheseScoresAreSubmitting.Add( new EventScoreInfo(ScoresToSubmit[IndexScore].EventUID, ScoresToSubmit[IndexScore].Score, ScoresToSubmit[IndexScore].PixIDOfOwner, ScoresToSubmit[IndexScore].ClanID)); 

              SubmitScoreRequest aaa = new SubmitScoreRequest();
            
              aaa.EventUID = ScoresToSubmit[IndexScore].EventUID;
              aaa.Score = ScoresToSubmit[IndexScore].Score;
              aaa.PIXID = ScoresToSubmit[IndexScore].PixIDOfOwner;
              aaa.ClanID = ScoresToSubmit[IndexScore].ClanID;
             Requests.Add(aaa);
            };
            
     
            
            if(Requests.Count() > 0)
            {
                // Set before the request object is built, because a failed send calls
                // ServerRespondedToSubmitScores inside the DoSendScoreRequests constructor;
                // setting it afterwards would leave it at true.
                IsWaiting = true;
                TheseScoresAreSubmitting.RemoveRange(1, TheseScoresAreSubmitting.Count - 1);
                new DoSendScoreRequests(Requests[0], ServerRespondedToSubmitScores);            
            }

            
        }
        
        internal static void ServerRespondedToSubmitScores(ServerRequestErrorType _error )
        {
            error = _error;
            IsWaiting = false;
        }
        
        
        
        /// <summary>
        /// Poll for a submit: false while waiting, otherwise true whatever the outcome; on failure
        /// the queue is kept, so the same scores go out on the next SubmitScoresNow.
        /// </summary>
        internal static bool UpdateEventScoreHandler(UserData user)
        {
            
            
            
            if(IsWaiting == false)
            {

                
                if(error == ServerRequestErrorType.NoError_EverythingIsGreat)
                {



                    user.userEvents.ScoresHaveBeenSubmittedToLeaderBoard(TheseScoresAreSubmitting, user);

                    //Clear
                    for(int indexb = ScoresToSubmit.Count-1; indexb > -1; indexb --)
                    {
                        //foreach submit attempt..                        
                        for(int index = 0; index < TheseScoresAreSubmitting.Count;  index ++)
                        {// if they are identical
                            if(TheseScoresAreSubmitting[index].EventUID == ScoresToSubmit[indexb].EventUID &&
                               TheseScoresAreSubmitting[index].Score == ScoresToSubmit[indexb].Score)
                               {
                                // Safe because the outer loop walks backwards; the break ends the
                                // inner loop, since the entry at indexb is gone.
                                ScoresToSubmit.RemoveAt(indexb);
                                break;
                               }
                        }
                    }

                    TheseScoresAreSubmitting = new List<EventScoreInfo>();
                }
                
                    return true;
            }
            
            
            return false;
        }
        
        
        /// <summary>
        /// Starts a leaderboard fetch; PIXID is stored by reference in the ScoreRequest, and the
        /// default ForceGetThisRank of -1 is ignored by DoGetScoreRequests.
        /// </summary>
        internal static void GetScoreNow(string _LeaderBoardUID, List<string>  PIXID, bool IsGettingByPixID, int GetAbove , int GetBelow, int ForceGetThisRank = -1)
        {


            // Set before sending for the same reason as in SubmitScoresNow: a failed send reports
            // from inside the DoGetScoreRequests constructor.
            IsWaiting = true;
            
            
            
            ScoreRequest aaa = new ScoreRequest();
            {
                aaa.LeaderBoardUID = _LeaderBoardUID;
                aaa.PixID_OrClan = PIXID;
                aaa.ForceGetThisRank = ForceGetThisRank;
                aaa.GetAbove = GetAbove;
                
                IsgettingPlayerScoresNotClan = IsGettingByPixID;
                
                aaa.IsGettingByPixID = IsGettingByPixID;
                aaa.GetBelow = GetBelow;
            }
            LeaderBoardID = _LeaderBoardUID;
            
            new DoGetScoreRequests(aaa, ServerGotScores);     
        }
        
        internal static void ServerGotScores(List<ScoreEntry> _returnedscores, ServerRequestErrorType _error )
        {
            error = _error;
            IsWaiting = false;
            
            
            
            // On failure _returnedscores is null, so it is read only on success; entries are
            // appended, not replaced.
            if(error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                for(int i=0; i < _returnedscores.Count; i++)
                {
                    returnedscores.Add(_returnedscores[i]);
                };            
            }
        }
        
        
        /// <summary>
        /// Poll for a fetch: once not waiting, hands the collected entries to GotLeaderboard, with
        /// nothing added from a failed fetch and no error passed, then starts a fresh list.
        /// </summary>
        public static bool UpdateGetScores(UserData user)
        {            
            if(IsWaiting == false)
            {
                user.livestats.GotLeaderboard(returnedscores, LeaderBoardID,  !IsgettingPlayerScoresNotClan );
                
                returnedscores = new List<ScoreEntry>();
                
                return true;
            }            
            
            return false;
        }
        
        
    }
}
