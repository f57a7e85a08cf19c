/*
 * Holds the results of server requests for later display. ServerRequestPublicStatue keeps a static
 * list of ServerResultsEntry objects and a NeedDisplayFeedback flag. Each entry records the
 * request type and its error, plus optional clan or party details. The two AddClanInfoRetrieved
 * overloads fill either a member count or lists of member UIDs and roles.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Spring.Comms;

namespace BrasaVel.ServerQuery
{
    public class ServerRequestPublicStatue
    {
        /// <summary>
        /// Static and created once, so entries added anywhere in the program land in the same list.
        /// </summary>
        public static List<ServerResultsEntry> serversresults = new List<ServerResultsEntry>();
        public static bool NeedDisplayFeedback = true;
    }
    

    public class ServerResultsEntry
    {
        public CurrentServerRequestType serverrequesttype;
        public string USefullString = null;
        public ServerCommunicationErrorType error;
        
        public ServerResultsEntry(CurrentServerRequestType _serverrequesttype, ServerCommunicationErrorType _error)
        {
            serverrequesttype = _serverrequesttype;
            error = _error;
        }
        
        // Clan, Party Stuff
        public PartyType partyType;
        
        public string ClanID = null;
        public string ClanName = null;
        public int MemberCount = 0;
        
        public void AddClanInfoRetrieved(PartyType type, string clanId, string clanName, int clanMemberCount)
        {
            partyType = type;
            ClanID = clanId;
            ClanName = clanName;
            MemberCount = clanMemberCount;
        }

        public List<string> partyMemberUIDs = null;
        public List<int> partyMemberRoles = null;
        
        /// <summary>
        /// Sets the member lists but leaves MemberCount unchanged; the count and the lists are
        /// filled by different overloads.
        /// </summary>
        public void AddClanInfoRetrieved(PartyType type, string clanId, string clanName, List<string> memberUIDs, List<int> memberRoles)
        {
            partyType = type;
            ClanID = clanId;
            ClanName = clanName;
            partyMemberUIDs = memberUIDs;
            partyMemberRoles = memberRoles;
        }
    }

}
