/*
 * Holds one game event's schedule, entry, scoring, platform and text settings, and builds such an
 * object from a flat string array carried by a response packet. GetEventBaseFromStringArr walks
 * the array as alternating key and value strings. It copies text values as they are and parses the
 * rest into ints, a byte, enum casts or DateTime tick counts. Unknown keys are skipped, and fields
 * with no key keep their initial values. CheckPlatform and GetPlatformString work on
 * EventPlatforms flag values such as PlatformsAvailable.
 */
using System;

namespace Spring.Comms.Core.GameEvents
{
    public class EventBase
    {
        /// <summary>
        /// The parser fills the four DateTime fields from tick counts; when a key is missing, that
        /// field stays DateTime.MinValue.
        /// </summary>
        public DateTime revealeventtime;

        public DateTime starteventtime;

        public DateTime endeventtime;

        public DateTime eventexpiretime;


        public int EntryTickets;

        public Ev_Group entrygroup = Ev_Group.Individual;
        public Ev_ScoreType scoretype = Ev_ScoreType.Additive;
        /// <summary>
        /// Read from the key "clanscoretype", which is all lower case, unlike the field name.
        /// </summary>
        public Ev_ScoreType clanScoreType = Ev_ScoreType.Additive;
        public Ev_TimePeriodForTickets ticketperiod;
        /// <summary>
        /// The parser has no key for TicketRefreshAmount, IsAPersistentEvent or Beta, so an object
        /// it builds keeps their defaults.
        /// </summary>
        public int TicketRefreshAmount;

        public Ev_GoalType goaltype = Ev_GoalType.Best;

        public byte TimeSecondary;

        public EventPlatforms PlatformsAvailable;

        public int TGTScore;

        public PartyType eventclan = PartyType.None;
        public string EventUID;
        public string EventName;
        public string ObjectiveString;
        public bool IsAPersistentEvent;
        public string RewardString;
        public string ParticipationRewardString;

        public string EventData;

        public bool Beta;

        

        public EventBase()
        {
            eventclan = PartyType.None;
        }

        
        /// <summary>
        /// Reads keys at even indexes and their values at the following odd index, comparing keys
        /// with case-sensitive ==. For {"EventName","Cup","TGTScore","500"} the loop runs with i =
        /// 0 and 2, giving EventName "Cup" and TGTScore 500. A repeated key is applied again, so
        /// its last value wins. Number text that int, long or byte parsing rejects throws, and no
        /// object is returned. Enum casts accept any int without checking that it names a member.
        /// With an odd length, a known key in the last slot reads past the end and throws.
        /// </summary>
        public static EventBase GetEventBaseFromStringArr(string[] allStrings)
        {
            EventBase eBase = new EventBase();

            for(int i = 0;i < allStrings.Length;i+=2)
            {
                if(allStrings[i] == "EventName")
                {
                    eBase.EventName = allStrings[i + 1];
                }
                else if (allStrings[i] == "EventData")
                {
                    eBase.EventData = allStrings[i + 1];
                }
                else if (allStrings[i] == "EventUID")
                {
                    eBase.EventUID = allStrings[i + 1];
                }
                else if (allStrings[i] == "ParticipationRewardString")
                {
                    eBase.ParticipationRewardString = allStrings[i + 1];
                }
                else if (allStrings[i] == "RewardString")
                {
                    eBase.RewardString = allStrings[i + 1];
                }
                else if (allStrings[i] == "ObjectiveString")
                {
                    eBase.ObjectiveString = allStrings[i + 1];
                }
                else if (allStrings[i] == "goaltype")
                {
                    eBase.goaltype = (Ev_GoalType)int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "scoretype")
                {
                    eBase.scoretype = (Ev_ScoreType)int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "entrygroup")
                {
                    eBase.entrygroup = (Ev_Group)int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "EntryTickets")
                {
                    eBase.EntryTickets = int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "PlatformsAvailable")
                {
                    eBase.PlatformsAvailable = (EventPlatforms)int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "ticketperiod")
                {
                    eBase.ticketperiod = (Ev_TimePeriodForTickets)int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "TGTScore")
                {
                    eBase.TGTScore = int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "TimeSecondary")
                {
                    // byte.Parse throws OverflowException for values outside 0 to 255.
                    eBase.TimeSecondary = byte.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "starteventtime")
                {
                    // The value is a count of 100-nanosecond ticks from the start of DateTime's
                    // range, so "0" gives DateTime.MinValue, with Kind Unspecified.
                    eBase.starteventtime = new DateTime(long.Parse(allStrings[i + 1]));
                }
                else if (allStrings[i] == "endeventtime")
                {
                    eBase.endeventtime = new DateTime(long.Parse(allStrings[i + 1]));
                }
                else if (allStrings[i] == "revealeventtime")
                {
                    eBase.revealeventtime = new DateTime(long.Parse(allStrings[i + 1]));
                }
                else if (allStrings[i] == "eventexpiretime")
                {
                    eBase.eventexpiretime = new DateTime(long.Parse(allStrings[i + 1]));
                }
                else if (allStrings[i] == "eventclan")
                {
                    eBase.eventclan = (PartyType)int.Parse(allStrings[i + 1]);
                }
                else if (allStrings[i] == "clanscoretype")
                {
                    eBase.clanScoreType = (Ev_ScoreType)int.Parse(allStrings[i + 1]);
                }
            }
            


            return eBase;
        }

        /// <summary>
        /// True only when every bit of inFlagToCheckFor is also set in inPlatformFlags. A combined
        /// check value therefore needs all of its platforms present, and a zero check value always
        /// yields true.
        /// </summary>
        public static bool CheckPlatform(EventPlatforms inPlatformFlags, EventPlatforms inFlagToCheckFor)
        {
            if ((inPlatformFlags & inFlagToCheckFor) == inFlagToCheckFor)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string GetPlatformString(EventPlatforms inPlatformFlags)
        {
            return inPlatformFlags.ToString();
        }


        public void ExampleUseCaseForCheckPlatform()
        {
            CheckPlatform(PlatformsAvailable, EventPlatforms.PS4);
        }
    }
}
