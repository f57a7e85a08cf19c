/*
 * Starts a DoGetEventsRequest and lets a polling caller pick up its result. DoTryToGetEvents
 * raises Waiting, DidGetEventsResponse stores the response and lowers it, and
 * UpdategetEventsManager then passes the events and version to user.userEvents.
 */
using BrasaVel.ServerQuery;
using BrasaVel.ServerQuery.Events;
using BrasaVel.Server;
using BrasaVel.ServerQuery.Leaderboard;

using Spring.Comms.Core.GameEvents;

namespace BrasaVel.ServerQuery.Events
{
    class GetEventsManager
    {
        
        
        

        public delegate void Del_DidGetEventsResponse(GetEventsResponse _getEventsResponse, ServerRequestErrorType errortype);
        
        
        
        
        
        
        static bool Waiting;
        static GetEventsResponse getEventsResponse;

        internal static void DoTryToGetEvents(int LastEventsGotIndex)
        {
            // Raised before the request is built, since a failed send calls DidGetEventsResponse
            // from inside the DoGetEventsRequest constructor.
            Waiting = true;
            new DoGetEventsRequest(DidGetEventsResponse, LastEventsGotIndex);
        }
        
        internal static void DidGetEventsResponse(GetEventsResponse _getEventsResponse, ServerRequestErrorType errortypr)
        {
            getEventsResponse = _getEventsResponse;
            Waiting = false;
        }
        
        
        internal static bool UpdategetEventsManager(UserData user)
        {
          if(Waiting == false)
          {
                Waiting = false;
              
              
              
              // Failed fetches are passed on too, with any events already parsed and the version
              // still the one asked from.
              user.userEvents.VallidateNewEventsOnGetFromServer(getEventsResponse.NewEventsReturned, getEventsResponse.ThisEventGetVersion);
              
              
                
              return true;
          }
          return false;
        }
        
        
        
        
    }
}
