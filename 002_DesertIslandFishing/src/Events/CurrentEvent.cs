/*
 * Tracks the user's current event, taken from the social manager's user event lists. CheckEvent
 * drops an expired event and, while server time is in use, adopts the first active event. It then
 * copies that event's fish ID into COD_Status and resets the Catch of the Day icons. When no event
 * is active it asks the server for events, but not more often than a set interval.
 * CheckForYesterdaysEvent instead picks an event that had already expired a day ago.
 */
using DesertIslandFishing.GeneralUI.GameHUD;
using EventCrafter.GameData.DesertIslandFishing;
using System;
using System.Collections.Generic;

namespace DesertIslandFishing.Events
{
	class CurrentEvent
	{
		public string UID;
		public int FishID;
		public bool HasEvent;
		BrasaVel.User.U_Events.UserEvent Ref_ThisEvent;
		DateTime LastServerCheck;
		public Spring.Comms.Core.GameEvents.EventBase CurrentEventBase;
		public CurrentEvent()
		{

		}

		public DateTime GetEndTime()
		{
			// With no event held, returns tick zero, which is earlier than any real time.
			if(Ref_ThisEvent == null)
			{
				return new DateTime(0);
			}

			return Ref_ThisEvent.eventbase.endeventtime;
		}
		
		public void CheckForYesterdaysEvent(Player player)
		{
			BrasaVel.UserData user = player.socialmanager.GetUser();
			bool ServerTime;
			// Looks for events already expired as of 24 hours before now and takes the first.
			// HasEvent is set from the result, while FishID and CurrentEventBase are left
			// unchanged.
			DateTime DiffTime = Game1.timemanager.GetDateTimeNow(out ServerTime, false).Subtract(new TimeSpan(24, 0, 0));
			List<BrasaVel.User.U_Events.UserEvent> Events = user.userEvents.GetExpiredEventsByDateTime(DiffTime, false);
			if(Events.Count > 0)
			{
				this.Ref_ThisEvent = Events[0];
				this.UID = this.Ref_ThisEvent.eventbase.EventUID;
				this.HasEvent = true;
			}
			else
			{
				this.HasEvent = false;
			}
		}

		public void CheckEvent(Player player, bool TryToCycle)
		{
			// Runs only when no event is held or the caller asks to cycle.
			if(this.Ref_ThisEvent == null || TryToCycle == true)
			{
				bool ServerTime;
				DateTime currentTime = Game1.timemanager.GetDateTimeNow(out ServerTime, false);
				if (this.Ref_ThisEvent != null && this.Ref_ThisEvent.eventbase.endeventtime < currentTime)
				{
					this.Ref_ThisEvent = null;
					this.HasEvent = false;
				}
				// New events are looked up only while the clock is using server time.
				if(Game1.timemanager.IsCurrentlyUsingServerTime == true)
				{
					List<BrasaVel.User.U_Events.UserEvent> Events = player.socialmanager.GetUser().userEvents.GetActiveEvents(currentTime);
					if (Events.Count > 0)
					{

						this.Ref_ThisEvent = Events[0];
						this.UID = this.Ref_ThisEvent.eventbase.EventUID;
						this.HasEvent = true;
						this.CurrentEventBase = this.Ref_ThisEvent.eventbase;
						int Dnr = 0;
						// Dnr is received and dropped; only the fish ID is kept and pushed to
						// COD_Status.
						DIF_StringParser.GetEventBaseToEventData(this.Ref_ThisEvent.eventbase, out Dnr, out this.FishID);
						CatchOfTheDay.COD_Status.CODid = this.FishID;
						CatchOfTheDay.COD_Status.HasEventToday = true;
						CatchOfTheDay.COD_UI.CatchOfTheDayIcon.ResetIcon(player);
						CatchOfTheDay.COD_UI.CODInfoManager.ResetIcon(player);
						Player.RefreshEventsNow = true;
					}
					else
					{
						Player.RefreshEventsNow = true;
						// The first miss only records the time, so the first server fetch comes 30
						// minutes later. After that, fetches happen at most once every 30 minutes
						// of UTC time, and only while Catch of the Day is enabled.
						if (this.LastServerCheck.Ticks == 0)
						{
							this.LastServerCheck = DateTime.UtcNow;
							return;
						}
						if (this.LastServerCheck.AddMinutes(30) < DateTime.UtcNow && FlagSettings.EnableCatchOfDay == true)
						{
							player.GetEventsFromServer();
							this.LastServerCheck = DateTime.UtcNow;
						}
					}
				}
			}
		}
	}
}
