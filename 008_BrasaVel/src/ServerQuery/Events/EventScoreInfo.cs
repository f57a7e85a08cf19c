/*
 * One queued event score: event id, score, owner's PixID and clan id. ClanID starts as an empty
 * string, but the constructor always overwrites it with its argument.
 */
namespace BrasaVel.ServerQuery.Events
{
    public class EventScoreInfo
    {
        public string EventUID;
        public int Score;
        public string PixIDOfOwner;

        public string ClanID = "";
        
        public EventScoreInfo(string _EventUID, int _Score, string _PixIDOfOwner, string _ClanID)
        {
            ClanID = _ClanID;
            PixIDOfOwner = _PixIDOfOwner;
            EventUID = _EventUID;
            Score = _Score;
        }
        
        
    }
}
