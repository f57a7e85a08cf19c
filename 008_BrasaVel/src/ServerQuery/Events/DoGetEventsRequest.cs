using System;

using Spring.Comms;
using Spring.Comms.Core.GameEvents;
using Spring.Comms.Response;

using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Events
{
    class DoGetEventsRequest
    {


        public DoGetEventsRequest(GetEventsManager.Del_DidGetEventsResponse outdelegate, int LastGotVersionNumber)
        {
        }

        /// <summary>
        /// Receives the parsed event, or null when the reply held no event meta.
        /// </summary>
        public delegate void DEL_GetOneByOneEvent(EventBase response);

        /// <summary>
        /// Requests the meta for one event id and hands the parsed EventBase to the callback.
        /// </summary>
        public void DoGetGameEventMetaDesc(string inEventID, DEL_GetOneByOneEvent inCallback)
        {
            Get_GameEventGetEventMetaFromEventID_Handler handler = new Get_GameEventGetEventMetaFromEventID_Handler();
            {//protobuffers
                Get_GameEventGetEventMetaFromEventID request = new Get_GameEventGetEventMetaFromEventID();
                {
                    request.ID = inEventID;
                }
                SpringCommManager.Singleton.DoRequest<Get_GameEventGetEventMetaFromEventID_Response>(request, delegate(object inResponse)
                {
                    // An error packet resends the same request with the same id and callback, so
                    // the callback runs only after a non-error reply arrives.
                    if (inResponse is ErrorDataPacket)
                    {
                        System.Console.WriteLine("Get_gameeventmeta FAILED ERROR DATA PACKET");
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


                        // Only a SEME array longer than 30 elements is parsed and passed to the
                        // callback. A shorter non-null array produces no callback.
                        if (response.SEME.Length > 30)
                        {
                            OUTThisEvent = EventBase.GetEventBaseFromStringArr(response.SEME);
							inCallback(OUTThisEvent);
                        }
                    }
                    else
                    {
						// A reply without SEME gives the callback null.
						inCallback(null);
                        System.Console.WriteLine("THIS IS NULL!!!!!!!!!!!!!!!!:: NO EVENT META FOR THIS");               
                    }

                    System.Console.WriteLine("GameEvents_GetGameEventMeta::" + inResponse);
                }, true);

            }//protobuffers            
        }
    }
}
