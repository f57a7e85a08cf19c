/*
 * Fetches game events in two stages over SpringCommManager: the ids of events after a known
 * version, then one meta request per id. Parsed events collect in a single GetEventsResponse.
 * MetaStillToCome counts the meta replies still due, and the stage ends when it reaches zero. The
 * stored outdelegate then gets that response with a ServerRequestErrorType; the version in it
 * moves to the server's LATESTVER only on a successful path.
 */
using System;

using Spring.Comms;
using Spring.Comms.Core.GameEvents;
using Spring.Comms.Response;

using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Events
{
    class DoGetEventsRequest
    {


        /// <summary>
        /// Set in the constructor and called wherever the fetch ends: in the constructor,
        /// GotEventIDs, the last meta reply or a failed meta send.
        /// </summary>
        GetEventsManager.Del_DidGetEventsResponse outdelegate;
        /// <summary>
        /// Shared by every meta callback; its version starts at the one asked from.
        /// </summary>
        GetEventsResponse eventsresponse = new GetEventsResponse();
        int MetaStillToCome;

        /// <summary>
        /// Asks for the ids of the events newer than LastGotVersionNumber, then the meta of each;
        /// outdelegate runs once, when every meta has come back (or a request could not be sent).
        /// </summary>
        public DoGetEventsRequest(GetEventsManager.Del_DidGetEventsResponse outdelegate, int LastGotVersionNumber)
        {
            this.outdelegate = outdelegate;
            eventsresponse.ThisEventGetVersion = LastGotVersionNumber;

            Get_GameEventGetAllEventsIDsFromVersion request = new Get_GameEventGetAllEventsIDsFromVersion();
            request.P = EventPlatforms.Android;
            request.PVER = LastGotVersionNumber;
            // A false return means no reply will come, so the result is reported at once, before
            // the constructor returns.
            if (!SpringCommManager.Singleton.DoRequest<GameEvents_GetGameEventIDsFromCurrentVersion_Response>(request, GotEventIDs, true))
            {
                outdelegate(eventsresponse, ServerRequestErrorType.NoInternet);
            }
        }

        void GotEventIDs(object inResponse)
        {
            GameEvents_GetGameEventIDsFromCurrentVersion_Response response = inResponse as GameEvents_GetGameEventIDsFromCurrentVersion_Response;
            if (response == null)
            {
                ErrorDataPacket error = inResponse as ErrorDataPacket;
                // Only an ErrorDataPacket whose first MsgHeadStacks entry is CommsError.TIMEOUT
                // maps to ServerTimeOut; any other reply of the wrong type maps to NoInternet.
                outdelegate(eventsresponse, error != null && error.MsgHeadStacks[0] == Spring.Comms.Errors.CommsError.TIMEOUT ? ServerRequestErrorType.ServerTimeOut : ServerRequestErrorType.NoInternet);
                return;
            }
            // No new ids is still success: the version advances to LATESTVER and NewEventsReturned
            // stays empty.
            if (response.IDS == null || response.IDS.Length == 0)
            {
                eventsresponse.ThisEventGetVersion = response.LATESTVER;
                outdelegate(eventsresponse, ServerRequestErrorType.NoError_EverythingIsGreat);
                return;
            }
            // Set before any meta request goes out, so a send failure inside
            // DoGetGameEventMetaDesc sees a positive count and reports.
            MetaStillToCome = response.IDS.Length;
            int latestversion = response.LATESTVER;
            for (int i = 0; i < response.IDS.Length; i++)
            {
                // Events are appended as replies arrive, so NewEventsReturned follows reply order.
                // Example: 3 ids with one null meta end with 2 events and version LATESTVER.
                DoGetGameEventMetaDesc(response.IDS[i], delegate(EventBase eventbase)
                {
                    if (eventbase != null)
                    {
                        eventsresponse.NewEventsReturned.Add(eventbase);
                    }
                    MetaStillToCome--;
                    if (MetaStillToCome == 0)
                    {
                        eventsresponse.ThisEventGetVersion = latestversion;
                        outdelegate(eventsresponse, ServerRequestErrorType.NoError_EverythingIsGreat);
                    }
                });
            }
        }

        public delegate void DEL_GetOneByOneEvent(EventBase response);

        /// <summary>
        /// Requests the meta for one event id and passes the parsed EventBase, or null, to
        /// inCallback.
        /// </summary>
        public void DoGetGameEventMetaDesc(string inEventID, DEL_GetOneByOneEvent inCallback)
        {
            Get_GameEventGetEventMetaFromEventID_Handler handler = new Get_GameEventGetEventMetaFromEventID_Handler();
            {//protobuffers
                Get_GameEventGetEventMetaFromEventID request = new Get_GameEventGetEventMetaFromEventID();
                {
                    request.ID = inEventID;
                }
                if (!SpringCommManager.Singleton.DoRequest<Get_GameEventGetEventMetaFromEventID_Response>(request, delegate(object inResponse)
                {
                    if (inResponse is ErrorDataPacket)
                    {
                        System.Console.WriteLine("Get_gameeventmeta FAILED ERROR DATA PACKET");
                        // An error packet re-sends the same request with the same callback, so the
                        // caller's count only moves on a non-error reply.
                        DoGetGameEventMetaDesc(inEventID, inCallback);
                        return;
                    }
					Get_GameEventGetEventMetaFromEventID_Response response = (Get_GameEventGetEventMetaFromEventID_Response)inResponse;
                    if (response == null)
                    {
                        System.Console.WriteLine("GameEvents_GetGameEventMeta FAILED");
                        inCallback(null);
						return;
                    }

                    
                    EventBase OUTThisEvent = null;

                    if (response.SEME != null)
                    {


                        // Only SEME with Length over 30 is parsed into an EventBase and passed on.
                        if (response.SEME.Length > 30)
                        {
                            OUTThisEvent = EventBase.GetEventBaseFromStringArr(response.SEME);
							inCallback(OUTThisEvent);
                        }
                    }
                    else
                    {
						// A null SEME still calls back with null, so the reply counts as done.
						inCallback(null);
                        System.Console.WriteLine("THIS IS NULL!!!!!!!!!!!!!!!!:: NO EVENT META FOR THIS");               
                    }

                    System.Console.WriteLine("GameEvents_GetGameEventMeta::" + inResponse);
                }, true))
                {
                    // Not sent, so no reply will come: the fetch ends here as failed, once, keeping
                    // the version it asked from.
                    if (MetaStillToCome > 0)
                    {
                        // With the count at zero, replies from requests already sent take it below
                        // zero, so the == 0 check in GotEventIDs cannot fire again.
                        MetaStillToCome = 0;
                        outdelegate(eventsresponse, ServerRequestErrorType.NoInternet);
                    }
                }

            }//protobuffers            
        }
    }
}
