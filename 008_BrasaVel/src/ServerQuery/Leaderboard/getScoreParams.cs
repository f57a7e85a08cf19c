/*
 * Holds the parameters of one leaderboard score request and tells whether a new request would
 * repeat it.
 */
using System;
using System.Collections.Generic;
using BrasaVel.User;
using Spring.Comms;
using BrasaVel.Server;
using Newtonsoft.Json;


namespace BrasaVel.ServerQuery.Leaderboard
{
    class getScoreParams
    {
        public string LeaderBoardUID;
        public List<String> PixID_OrClanID;
        public bool IsGettingByPixID;
        public int GetThisManyBelowAndAbove;
        /// <summary>
        /// Set to -1 when the constructor is given no rank.
        /// </summary>
        public int ForceGetThisRank;

        public getScoreParams(string _LeaderBoardUID,
               List<String> _PixID_OrClanID,
        bool _IsGettingByPixID,
        int _GetThisManyBelowAndAbove,
           int _ForceGetThisRank = -1)
        {
            LeaderBoardUID = _LeaderBoardUID;
            PixID_OrClanID = _PixID_OrClanID;
            IsGettingByPixID = _IsGettingByPixID;
            GetThisManyBelowAndAbove = _GetThisManyBelowAndAbove;
            ForceGetThisRank = _ForceGetThisRank;
        }


        /// <summary>
        /// A duplicate needs all four scalar fields equal and the two id lists equal in length and
        /// order. For example, ["a","b"] against ["b","a"] is not a duplicate. Both lists must be
        /// non-null, because Count is read on each.
        /// </summary>
        public bool IsDuplicate(string _LeaderBoardUID,
               List<String> _PixID_OrClanID,
        bool _IsGettingByPixID,
        int _GetThisManyBelowAndAbove,
             int _ForceGetThisRank = -1
            )
        {
            if (LeaderBoardUID == _LeaderBoardUID  &&
           IsGettingByPixID == _IsGettingByPixID &&
             GetThisManyBelowAndAbove == _GetThisManyBelowAndAbove &&
             ForceGetThisRank == _ForceGetThisRank)
            {
                // The length check comes first, so the index loop below cannot run past the
                // shorter list.
                if (PixID_OrClanID.Count != _PixID_OrClanID.Count)
                {
                    return false;
                }
                for (int c = 0; c < _PixID_OrClanID.Count; c++)
                {
                    if (_PixID_OrClanID[c] != PixID_OrClanID[c])
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
