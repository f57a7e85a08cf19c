namespace BrasaVel.ServerQuery
{
    ///<summary>
    ///This is determines which leaderboards.
    ///</summary>
    public enum LeaderboardType
    {
        /// <summary>
        /// Friends is the zero value and the default.
        /// </summary>
        Friends,
        AllPlayers,
        World,
            
        
    }
}
