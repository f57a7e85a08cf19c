/*
 * Defines the game-event exchanges: listing event IDs for a platform and version, fetching one
 * event's metadata, reading a leaderboard, collecting a reward, joining an event and submitting a
 * score. Each exchange pairs a request DataPacket with a response DataPacket and a
 * ClientResponseHandler for that response type. Every HandleResponse here writes its response to
 * the console, and every HandleFailedResponse passes the error to the base class. The metadata
 * handler first parses its string array into an EventBase.
 */
using Android.Runtime;
using Spring.Comms.Core.GameEvents;
using Spring.Comms.Request;
using System;
using System.Collections.Generic;

namespace Spring.Comms.Response
{
    [Preserve(AllMembers = true)]
    public class Get_GameEventGetAllEventsIDsFromVersion : DataPacket
    {
        /// <summary>
        /// An EventPlatforms flag value; EventBase.CheckPlatform tests which platforms it includes.
        /// </summary>
        public EventPlatforms P { get; set; }
        public int PVER { get; set; }
        public Get_GameEventGetAllEventsIDsFromVersion()
        {

        }
    }

    [Preserve(AllMembers = true)]
    public class GameEvents_GetGameEventIDsFromCurrentVersion_Response : DataPacket
    {
        public string[] IDS { get; set; }
        public int LATESTVER { get; set; }
        public GameEvents_GetGameEventIDsFromCurrentVersion_Response()
        {
        }
    }

    public class Get_GameEventGetAllEventsIDsFromVersion_Handler : ClientResponseHandler<GameEvents_GetGameEventIDsFromCurrentVersion_Response>
    {
        public GetPixID LoginData;
        public override void HandleResponse(GameEvents_GetGameEventIDsFromCurrentVersion_Response inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    [Preserve(AllMembers = true)]
    public class Get_GameEventGetEventMetaFromEventID : DataPacket
    {
        /// <summary>
        /// ID is a public field initialized to "", so a request sent without setting it carries an
        /// empty string rather than null.
        /// </summary>
        public string ID = "";
        public Get_GameEventGetEventMetaFromEventID()
        {

        }
    }

    [Preserve(AllMembers = true)]
    public class Get_GameEventGetEventMetaFromEventID_Response : DataPacket
    {
        public string[] SEME { get; set; }
        public Get_GameEventGetEventMetaFromEventID_Response()
        {
        }

    }

    public class Get_GameEventGetEventMetaFromEventID_Handler : ClientResponseHandler<Get_GameEventGetEventMetaFromEventID_Response>
    {
        public GetPixID LoginData;
        /// <summary>
        /// Parsing happens only when SEME is non-null and holds more than 30 strings: 32 entries
        /// give 16 key and value pairs, while 30 or fewer leave eb null. A 31-entry array passes
        /// the check, and GetEventBaseFromStringArr then throws if its last, unpaired string is a
        /// key it knows.
        /// </summary>
        public override void HandleResponse(Get_GameEventGetEventMetaFromEventID_Response inResponse)
        {
            EventBase eb = null;
            if(inResponse.SEME != null)
            {
                if(inResponse.SEME.Length > 30)
                {
                    eb = EventBase.GetEventBaseFromStringArr(inResponse.SEME);
                } 
            }
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    /// <summary>
    /// One leaderboard row, as delivered in Get_GameEventLeaderBoard_Response.LBES.
    /// </summary>
    public class LBE_Packet
    {
        public string ID;
        public int Score;
        public int Rank;
        public string Name;
    }

    /// <summary>
    /// This request uses public fields rather than properties. ID, IDSTOGET and EventID have no
    /// initializer, so each is null until set. The EventID comment speaks of IDSTOGET being empty,
    /// which is a different state from null. NOENT, START, LTYPE and ISCLAN are sent as given, with
    /// no checking on this side.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Get_GameEventLeaderBoard : DataPacket
    {
        public string ID;
        public int NOENT;
        public int START;
        public EVENTLEADERBOARDTYPE LTYPE;
        public List<string> IDSTOGET;
        public string EventID;//specificy event when IDSTOGET is empty
        public bool ISCLAN;

        public Get_GameEventLeaderBoard()
        {
        }
    }

    [Preserve(AllMembers = true)]
    public class Get_GameEventLeaderBoard_Response : DataPacket
    {
        public List<LBE_Packet> LBES { get; set; }
        public Get_GameEventLeaderBoard_Response()
        {
            
        }
    }

    public class Get_GameEventLeaderBoard_Handler : ClientResponseHandler<Get_GameEventLeaderBoard_Response>
    {
        public override void HandleResponse(Get_GameEventLeaderBoard_Response inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    [Preserve(AllMembers = true)]
    public class Set_GameEventCollectReward : DataPacket
    {
        public string EID { get; set; }
        public string ID { get; set; }
        public Set_GameEventCollectReward()
        {
        }
    }

    [Preserve(AllMembers = true)]
    public class Set_GameEventCollectReward_Return : DataPacket
    {
        /// <summary>
        /// TCOLLECTED is only printed by its handler.
        /// </summary>
        public int TCOLLECTED { get; set; }
        public Set_GameEventCollectReward_Return()
        {
        }
    }

    public class Set_GameEventCollectReward_Handler : ClientResponseHandler<Set_GameEventCollectReward_Return>
    {
        public override void HandleResponse(Set_GameEventCollectReward_Return inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    [Preserve(AllMembers = true)]
    public class Set_GameEventParticipationRequest : DataPacket
    {
        public string EID { get; set; }
        public string ID { get; set; }
        public Set_GameEventParticipationRequest()
        {
        }
    }

    [Preserve(AllMembers = true)]
    public class Set_GameEventParticipationRequest_Return : DataPacket
    {
        /// <summary>
        /// SUCCSTATE is an int, not a bool like Updated below, and its handler only prints it.
        /// </summary>
        public int SUCCSTATE { get; set; }
        public Set_GameEventParticipationRequest_Return()
        {
        }
    }

    public class Set_GameEventParticipationRequest_Handler : ClientResponseHandler<Set_GameEventParticipationRequest_Return>
    {
        public override void HandleResponse(Set_GameEventParticipationRequest_Return inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    [Preserve(AllMembers = true)]
    public class Set_GameEventSubmitEventRequest : DataPacket
    {
        public string EID { get; set; }
        public int SCORE { get; set; }
        public string ID { get; set; }
        public string UNAME { get; set; }
        public string CID { get; set; } // clan ID

        public Set_GameEventSubmitEventRequest()
        {
        }
    }

    [Preserve(AllMembers = true)]
    public class Set_GameEventSubmitEventRequest_Response : DataPacket
    {
        /// <summary>
        /// Updated is only printed by its handler; nothing here acts on a false value.
        /// </summary>
        public bool Updated { get; set; }
        public Set_GameEventSubmitEventRequest_Response()
        {
        }
    }

    public class Set_GameEventSubmitEventRequest_Handler : ClientResponseHandler<Set_GameEventSubmitEventRequest_Response>
    {
        public override void HandleResponse(Set_GameEventSubmitEventRequest_Response inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
}
