/*
 * Tracks the user's progress in server-defined events. Each UserEvent pairs an EventBase from the
 * server with a score held in a NumberObfiscatorV1, a plain CollectiveScore and two flags.
 * HandleScore grows the score, and SubmittedScoreToServer reduces it after an upload. UserEvents
 * is the list of these, matched by EventUID. It merges event lists fetched from the server, routes
 * new scores, gathers pending scores into one SubmitEventScores call, reacts to the confirmation,
 * filters events by time, and saves or loads everything with a count prefix. Each save routine
 * pairs with a load routine that must read the same values in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Comms;
using Spring.Comms.Core.GameEvents;
using SEngine;
using SEngine.Objects;

namespace BrasaVel.User
{
    namespace U_Events
    {
        public class UserEvent
        {
            /// <summary>
            /// OverwriteBase replaces this wholesale when the server resends the event, while the
            /// score state below is kept.
            /// </summary>
            public EventBase eventbase;

            NumberObfiscatorV1 pScore;
            /// <summary>
            /// Kept apart from pScore. Personalbest sets it to each new best and Additive adds
            /// every accepted score, and SubmittedScoreToServer never lowers it. LiveStats compares
            /// it with the leaderboard entry.
            /// </summary>
            int CollectiveScore;
            /// <summary>
            /// Set when HandleScore accepts a score. ScoresHaveBeenSubmittedToLeaderBoard clears it
            /// when the submission matches.
            /// </summary>
            public bool HasScoreToSubmit;
            /// <summary>
            /// Persisted and read by the expiry filters; nothing in this file sets it.
            /// </summary>
            public bool HasBeenClaimed;

            public int GetCollectiveScore()
            {
                return CollectiveScore;
            }
            /// <summary>
            /// A new event starts with CollectiveScore 0 and both flags false, and its score holder
            /// takes SocialManagerMain.rnd.
            /// </summary>
            public UserEvent(EventBase _eventbase)
            {
                eventbase = _eventbase;

                pScore = new NumberObfiscatorV1(SocialManagerMain.rnd);
            }
            /// <summary>
            /// Reads the base, the score holder values, CollectiveScore and the two flags, in the
            /// order SaveUserEvent writes them.
            /// </summary>
            public UserEvent(Reader reader)
            {

                eventbase = new EventBase();
                LoadEventBase(reader);

                pScore = new NumberObfiscatorV1();
                pScore.LoadObfiscatorValuesFromFile(SEngine.Game1.Rnd, reader);

                reader.ReadInt("e", ref CollectiveScore);

                reader.ReadBool("e", ref HasScoreToSubmit);
                reader.ReadBool("e", ref HasBeenClaimed); 
            }

            public void SaveUserEvent(Writer writer)
            {
                SaveEvntBase(writer);
                pScore.SaveObfiscator(writer);

                writer.WriteInt("e", CollectiveScore);

                writer.WriteBool("e", HasScoreToSubmit);
                writer.WriteBool("e", HasBeenClaimed);
            }

            #region Load/Save EventBase

            /// <summary>
            /// Mirrors SaveEvntBase field for field. Enums travel as ints and TimeSecondary as one
            /// byte, so inserting or reordering a field in one routine shifts every later value
            /// read, including for data already saved.
            /// </summary>
            void LoadEventBase(Reader reader)
            {
                int tmpint = 0;

                eventbase.revealeventtime = reader.ReadDateTime("e");
                eventbase.starteventtime = reader.ReadDateTime("e");
                eventbase.endeventtime = reader.ReadDateTime("e");
                eventbase.eventexpiretime = reader.ReadDateTime("e");

                // tmpint is reused for each int read; each value is assigned or cast before the
                // next read replaces it.
                reader.ReadInt("e", ref tmpint);
                eventbase.EntryTickets = tmpint;

                reader.ReadInt("e", ref tmpint);
                eventbase.ticketperiod = (Ev_TimePeriodForTickets)tmpint;

                reader.ReadInt("e", ref tmpint);
                eventbase.TicketRefreshAmount = tmpint;

                byte tmpb = 0;
                reader.ReadByte("e", ref tmpb);
                eventbase.TimeSecondary = tmpb;

                reader.ReadInt("e", ref tmpint);
                eventbase.PlatformsAvailable = (EventPlatforms)tmpint;

                reader.ReadInt("e", ref tmpint);
                eventbase.entrygroup = (Ev_Group)tmpint;

                reader.ReadInt("e", ref tmpint);
                eventbase.scoretype = (Ev_ScoreType)tmpint;

                reader.ReadInt("e", ref tmpint);
                eventbase.goaltype = (Ev_GoalType)tmpint;

                reader.ReadInt("e", ref tmpint);
                eventbase.eventclan =(PartyType)tmpint;

                reader.ReadInt("e", ref eventbase.TGTScore);
                reader.ReadString("e", ref eventbase.EventUID);
                reader.ReadString("e", ref eventbase.EventName);

                reader.ReadString("e", ref eventbase.ObjectiveString);

                reader.ReadBool("e", ref eventbase.IsAPersistentEvent);

                reader.ReadString("e", ref eventbase.RewardString);
                reader.ReadString("e", ref eventbase.ParticipationRewardString);
                reader.ReadString("e", ref eventbase.EventData);


                reader.ReadBool("e", ref eventbase.Beta);
            }

            void SaveEvntBase(Writer writer)
            {
                writer.WriteDateTime("e", eventbase.revealeventtime);
                writer.WriteDateTime("e", eventbase.starteventtime);
                writer.WriteDateTime("e", eventbase.endeventtime);
                writer.WriteDateTime("e", eventbase.eventexpiretime);

                writer.WriteInt("e", eventbase.EntryTickets);
                writer.WriteInt("e", (int) eventbase.ticketperiod);
                writer.WriteInt("e", eventbase.TicketRefreshAmount);
                writer.WriteByte("e", eventbase.TimeSecondary);
                writer.WriteInt("e", (int) eventbase.PlatformsAvailable);

                writer.WriteInt("e", (int) eventbase.entrygroup);
                writer.WriteInt("e", (int) eventbase.scoretype);
                writer.WriteInt("e", (int) eventbase.goaltype);
                writer.WriteInt("e", (int) eventbase.eventclan);

                writer.WriteInt("e", eventbase.TGTScore);
                writer.WriteString("e", eventbase.EventUID);
                writer.WriteString("e", eventbase.EventName);

                writer.WriteString("e", eventbase.ObjectiveString);

                writer.WriteBool("e", eventbase.IsAPersistentEvent);

                writer.WriteString("e", eventbase.RewardString);
                writer.WriteString("e", eventbase.ParticipationRewardString);

                writer.WriteString("e", eventbase.EventData);

                writer.WriteBool("e", eventbase.Beta);
            }

            #endregion
            /// <summary>
            /// Only the base is swapped. pScore, CollectiveScore and the flags carry over, so
            /// progress survives a server update of the event.
            /// </summary>
            public void OverwriteBase(EventBase newbase)
            {
                eventbase = newbase;
            }

            /// <summary>
            /// Both bounds are exclusive, so at exactly starteventtime or endeventtime the event is
            /// not active.
            /// </summary>
            public bool GetIsActive(DateTime timenow)
            {
                if (timenow > eventbase.starteventtime && timenow < eventbase.endeventtime)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Expiry means strictly after endeventtime, so at that exact instant the event is
            /// neither active nor expired.
            /// </summary>
            public bool GetExpired(DateTime timenow)
            {
                if (timenow > eventbase.endeventtime)
                {
                    return true;
                }
                return false;
            }
            public int GetScore()
            {

                return pScore.SmartGetValue(true);
            }

            /// <summary>
            /// Personalbest replaces the stored score only with a larger one. Additive adds to it. With
            /// goal type Target, a stored value already at TGTScore blocks any change, and
            /// ChackMaxTargetScore trims overshoot. Example: Additive, Target, TGTScore 100, stored 90,
            /// NewScore 30 gives 120, capped to 100, while CollectiveScore still grows by 30.
            /// </summary>
            public void HandleScore(int NewScore)
            {
                if (eventbase.scoretype == Ev_ScoreType.Personalbest)
                {
                    // CollectiveScore takes NewScore before the cap is applied. With TGTScore 100
                    // and NewScore 130, pScore ends at 100 but CollectiveScore at 130, so the two
                    // values can differ.
                    if (pScore.SmartGetValue(false) < NewScore && (eventbase.goaltype != Ev_GoalType.Target || pScore.GetUnvallidatedValue() < eventbase.TGTScore))
                    {
                        pScore.ForceSetNewValue(SocialManagerMain.rnd, NewScore);

                        ChackMaxTargetScore();
                        this.HasScoreToSubmit = true;
                        CollectiveScore = NewScore;
                    }
                }
                else if (eventbase.scoretype == Ev_ScoreType.Additive)
                {
                    if (eventbase.goaltype != Ev_GoalType.Target || pScore.GetUnvallidatedValue() < eventbase.TGTScore)
                    {
                        pScore.SmartAddValue_MinimumThreshold(false, NewScore, 0, 0);
                        ChackMaxTargetScore();
                        this.HasScoreToSubmit = true;
                        CollectiveScore += NewScore;
                    }
                }
            }

            /// <summary>
            /// For Additive events the submitted amount is subtracted, so points earned while a
            /// submission was in flight stay pending. Example: 50 submitted and 70 stored now
            /// leaves 20 to send. Personalbest values are left as they are.
            /// </summary>
            public void SubmittedScoreToServer(int ValueSubmitted)
            {
                if (eventbase.scoretype == Ev_ScoreType.Additive)
                {
                    // CollectiveScore is left untouched here. After a submission it keeps the full
                    // total, while pScore holds only what is still unsent.
                    pScore.AddOrRemoveValue(-ValueSubmitted);

                    pScore.GetUnvallidatedValue();
                }
            }

            /// <summary>
            /// Clamps only downward and only for goal type Target.
            /// </summary>
            void ChackMaxTargetScore()
            {
                int score = pScore.SmartGetValue(false);

                if (eventbase.goaltype == Ev_GoalType.Target && score > eventbase.TGTScore)
                {
                    pScore.ForceSetNewValue(SocialManagerMain.rnd, eventbase.TGTScore);
                }
            }
        }


        /// <summary>
        /// Owns every UserEvent; lookups scan the list in order and match by EventUID.
        /// </summary>
        public class UserEvents
        {
            List<UserEvent> events;

            /// <summary>
            /// Left true after a fetch that added new events, and false after a fetch that only
            /// refreshed known ones; see VallidateNewEventsOnGetFromServer.
            /// </summary>
            public bool EventsJustUpdated = false;

            /// <summary>
            /// Holds the index from the last fetch that passed the early return in
            /// VallidateNewEventsOnGetFromServer. It is persisted, and is -1 before any such fetch.
            /// </summary>
            public int LastEventIndexGet = -1;
            public UserEvents()
            {
                events = new List<UserEvent>();
            }

            /// <summary>
            /// Returns the live list, so any change the caller makes alters the stored events.
            /// </summary>
            public List<UserEvent> GetAllEvents()
            {
                return events;
            }
            public UserEvent GetEventByUID(string UID)
            {
                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].eventbase.EventUID == UID)
                    {
                        return events[i];
                    }
                }

                return null;
            }
            /// <summary>
            /// For each confirmed score, every event with that UID gets the submitted value through
            /// SubmittedScoreToServer. The flag is cleared only when the submitted value equals the
            /// score read afterwards. Example for Personalbest, which is not reduced: 80 submitted
            /// with 80 stored clears it, but a new best of 95 reached meanwhile keeps it set. Each
            /// match also asks the user to save.
            /// </summary>
            public void ScoresHaveBeenSubmittedToLeaderBoard(List<BrasaVel.ServerQuery.Events.EventScoreInfo> TheseScoresAreSubmitting, UserData user)
            {
                for (int i = 0; i < TheseScoresAreSubmitting.Count; i++)
                {
                    for (int j = 0; j < events.Count; j++)
                    {
                        if (TheseScoresAreSubmitting[i].EventUID == events[j].eventbase.EventUID)
                        {
                            events[j].SubmittedScoreToServer(TheseScoresAreSubmitting[i].Score);
                            int ScoreNow = events[j].GetScore();

                            if (TheseScoresAreSubmitting[i].Score == ScoreNow)
                            {
                                events[j].HasScoreToSubmit = false;
                            }
                            user.ThisUserWantsToSave = true;
                        }
                    }
                }
            }
            public void VallidateNewEventsOnGetFromServer(List<EventBase> eventsretrievedfromserver, int NewEventIndexGet)
            {
                // An empty list with a negative index does nothing. An empty list with an index of
                // 0 or more still records the index.
                if (eventsretrievedfromserver.Count == 0 && NewEventIndexGet < 0)
                {
                    return;
                }

                LastEventIndexGet = NewEventIndexGet;

                for (int i = 0; i < events.Count; i++)
                {
                    // Walks backwards so that RemoveAt does not skip the next incoming entry.
                    // Matched entries are removed from the caller's list, so whatever remains
                    // afterwards is new.
                    for (int j = eventsretrievedfromserver.Count - 1; j > -1; j--)
                    {
                        if (events[i].eventbase.EventUID == eventsretrievedfromserver[j].EventUID)
                        {
                            // If the incoming list repeats a UID, each copy overwrites in turn,
                            // and the lowest-index copy wins because it is visited last.
                            events[i].OverwriteBase(eventsretrievedfromserver[j]);

                            eventsretrievedfromserver.RemoveAt(j);
                            this.EventsJustUpdated = false;
                        }
                    }
                }

                // Each leftover becomes a fresh UserEvent with no score. Additions run after
                // overwrites, so EventsJustUpdated ends true whenever anything new was added.
                for (int i = 0; i < eventsretrievedfromserver.Count; i++)
                {
                    events.Add(new UserEvent(eventsretrievedfromserver[i]));
                    this.EventsJustUpdated = true;
                }
            }

            /// <summary>
            /// Returns pScore's value from the first matching event, or 0 when no event has the
            /// UID, which cannot be told apart from a real zero.
            /// </summary>
            public int GetScoreFromLocalEvent(string EventUID)
            {
                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].eventbase.EventUID == EventUID)
                    {
                        return events[i].GetScore();
                    }
                }

                return 0;
            }
            /// <summary>
            /// There is no break, so every event with this UID receives the score; an unknown UID
            /// is silently ignored.
            /// </summary>
            internal void AddScoreTouserEvents(int NewScore, string EventUID)
            {
                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].eventbase.EventUID == EventUID)
                    {
                        events[i].HandleScore(NewScore);
                    }
                }
            }
            
            /// <summary>
            /// Gives the same result as GetScoreFromLocalEvent.
            /// </summary>
            public int GetScoreFromEventByUID(string EventUID)
            {
                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].eventbase.EventUID == EventUID)
                    {
                        return events[i].GetScore();
                    }
                }

                return 0;
            }

            /// <summary>
            /// Returns the plain CollectiveScore, not pScore, and 0 for an unknown UID. LiveStats
            /// uses this value for its match check.
            /// </summary>
            public int GetCollectiveScoreFromEventByUID(string inEventUID)
            {
                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].eventbase.EventUID == inEventUID)
                    {
                        return events[i].GetCollectiveScore();
                    }
                }

                return 0;
            }


            /// <summary>
            /// True as soon as any event still has HasScoreToSubmit set; false for an empty list.
            /// </summary>
            public bool StillHasScoresToSubmitToServer()
            {
                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].HasScoreToSubmit)
                    {
                        return true;
                    }
                }

                return false;
            }
            /// <summary>
            /// Gathers one EventScoreInfo per pending event and sends them all in a single
            /// SubmitEventScores call, which is skipped when none qualify. An event tied to a party
            /// type other than None needs the user to be in that party, and every event needs a
            /// valid pix id. Skipped events keep HasScoreToSubmit and are tried again on the next
            /// call. The value sent is GetScore, not CollectiveScore, and the flags stay set here
            /// until the confirmation arrives.
            /// </summary>
            public void SubmitNewScoresToServer(UserData user)
            {
                List<BrasaVel.ServerQuery.Events.EventScoreInfo> NewScoresToSubmit = new List<BrasaVel.ServerQuery.Events.EventScoreInfo>();

                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].HasScoreToSubmit)
                    {
                        bool PixIsValid = false;

                        string clanIDtoSubmit = "";
                        bool ClanIsValid = true;
                        if (events[i].eventbase.eventclan != PartyType.None)
                        {
                            bool GotParty;
                            BrasaVel.Friends.PartyList thisparty = user.Partylists.GetThisParty(events[i].eventbase.eventclan, out GotParty);
                            if (GotParty)
                            {
                                clanIDtoSubmit = thisparty.GetClanDescriptor().ClanID;
                                ClanIsValid = true;
                            }
                            else
                            {
                                ClanIsValid = false;
                            }
                        }

                        string PixUID = user.GetPixUID(out PixIsValid);
                        

                        if (PixIsValid && ClanIsValid)
                        {
                            NewScoresToSubmit.Add(new BrasaVel.ServerQuery.Events.EventScoreInfo(events[i].eventbase.EventUID, events[i].GetScore(), PixUID, clanIDtoSubmit));
                        }
                    }
                }

                if (NewScoresToSubmit.Count > 0)
                {
                    BrasaVel.ServerQuery.ServerQueryManager.SubmitEventScores(NewScoresToSubmit, user);
                }
            }

            /// <summary>
            /// Returns a new list in stored order, using GetIsActive's exclusive bounds.
            /// </summary>
            public List<UserEvent> GetActiveEvents(DateTime TimeNow)
            {

                List<UserEvent> Active = new List<UserEvent>();


                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].GetIsActive(TimeNow))
                    {
                        Active.Add(events[i]);
                    }
                }
                return Active;
            }
            
            public List<UserEvent> GetExpiredEventsByDateTime(DateTime TimeToCheckAgainst, bool UnclaimedOnly)
            {

                List<UserEvent> Expired = new List<UserEvent>();

                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].GetIsActive(TimeToCheckAgainst))
                    {
                        if (!UnclaimedOnly || !events[i].HasBeenClaimed)
                        {
                            Expired.Add(events[i]);
                        }
                    }
                }
                return Expired;
            }
            /// <summary>
            /// With UnclaimedOnly false, every event past its end time is returned; with true,
            /// claimed ones are left out.
            /// </summary>
            public List<UserEvent> GetExpiredEvents(DateTime TimeNow, bool UnclaimedOnly)
            {

                List<UserEvent> Expired = new List<UserEvent>();


                for (int i = 0; i < events.Count; i++)
                {
                    if (events[i].GetExpired(TimeNow))
                    {
                        if (!UnclaimedOnly || !events[i].HasBeenClaimed)
                        {
                            Expired.Add(events[i]);
                        }
                    }
                }
                return Expired;
            }

            /// <summary>
            /// Reads LastEventIndexGet, then the count, then each event, in the order
            /// SaveUserEvents writes them. A count of 0 gives an empty list.
            /// </summary>
            public UserEvents(SEngine.Reader reader)
            {
                int countoflist = 0;

                reader.ReadInt("u", ref LastEventIndexGet);

                reader.ReadInt("u", ref countoflist);

                events = new List<UserEvent>();

                for (int i = 0; i < countoflist; i++)
                {
                    events.Add(new UserEvent(reader));
                }
            }

            public void SaveUserEvents(SEngine.Writer writer)
            {
                writer.WriteInt("u", LastEventIndexGet);

                writer.WriteInt("u", events.Count);
                for (int i = 0; i < events.Count; i++)
                {
                    events[i].SaveUserEvent(writer);
                }
            }

        }
    }
}
