/*
 * Queues leaderboard score queries and hands them out oldest first, one per call, skipping any
 * query that a queued entry reports as a duplicate.
 */
using System.Collections.Generic;

using BrasaVel.ServerQuery.Events;


namespace BrasaVel.ServerQuery.Leaderboard
{
    internal class PendingScoreQueryHolder
    {

        // leaderboarduid, userid that we are getting score for and other stuff
        List<getScoreParams> waitingtoSubmit = new List<getScoreParams>();


        public void AddThis(string LeaderBoardUID, List<string> PixID_OrClanID, bool IsGettingByPixID, int GetThisManyBelowAndAbove, int ForceGetThisRank = -1)
        {
            bool IsThisDuplicate = false;
            
            // Each queued entry is asked through getScoreParams.IsDuplicate; one true result is
            // enough, and the loop goes on without effect after it.
            for(int i=0; i<waitingtoSubmit.Count; i++)
            {
                if(waitingtoSubmit[i].IsDuplicate( LeaderBoardUID, PixID_OrClanID,  IsGettingByPixID,  GetThisManyBelowAndAbove,  ForceGetThisRank))
                {
                    IsThisDuplicate = true;
                }
            }
            
            
            
            
            
            if(IsThisDuplicate == false)
                waitingtoSubmit.Add( new  getScoreParams ( LeaderBoardUID,  PixID_OrClanID,  IsGettingByPixID,  GetThisManyBelowAndAbove,  ForceGetThisRank));
        }
        
        
        
        

        /// <summary>
        /// Returns and removes the oldest query, or null when nothing is queued, so callers must
        /// check for null.
        /// </summary>
        public getScoreParams getAndRemoveEntry()
        {
            if(waitingtoSubmit.Count > 0)
            {
                getScoreParams ToReturn = waitingtoSubmit[0];
                
                
                waitingtoSubmit.RemoveAt(0);
                
                
                return ToReturn;
            }
            return null;
        }
        
        
    }
}
