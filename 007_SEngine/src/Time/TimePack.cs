using System;

namespace SEngine.Time
{
    /// <summary>
    /// A time window read against a DateTimeManager: it starts when set and ends a given time
    /// later. Times are passed in minutes and seconds; the sign is ignored, so -120 and 120 both
    /// mean a window of two hours from now. A clock reading earlier than the window's start (the
    /// device clock set back) cannot be resolved: those calls report TimeUnableToBeResolved and
    /// change nothing.
    /// </summary>
    public class TimePack
    {
        public TimePackType packtype;
        public DateTime StartTime = DateTime.MinValue;
        public DateTime EndTime = DateTime.MinValue;
        /// <summary>
        /// Set by SetNewNonExtendableTimeWinow: AddHoursToActivePeriod then starts a new window
        /// instead of lengthening this one.
        /// </summary>
        public bool NonExtendable;

        public TimePack(TimePackType _packtype)
        {
            this.packtype = _packtype;
        }

        private DateTime GetNow(DateTimeManager datetimemanager, bool RequireServerTime, out DateTimeError error)
        {
            bool IsServerTime;
            DateTime now = datetimemanager.GetDateTimeNow(out IsServerTime);
            error = DateTimeError.Success;
            if ((RequireServerTime && !IsServerTime) || now < this.StartTime)
            {
                error = DateTimeError.TimeUnableToBeResolved;
            }
            return now;
        }
        private static TimeSpan GetSpan(int Minutes, int Seconds)
        {
            return new TimeSpan(0, System.Math.Abs(Minutes), System.Math.Abs(Seconds));
        }

        /// <summary>
        /// Lengthens a running window by the time, or starts one of that length from now when
        /// none is running or the running one is non-extendable.
        /// </summary>
        public void AddHoursToActivePeriod(int Minutes, int Seconds, DateTimeManager datetimemanager, out DateTimeError error, bool RequireServerTime = false)
        {
            DateTime now = this.GetNow(datetimemanager, RequireServerTime, out error);
            if (error != DateTimeError.Success)
            {
                return;
            }
            if (now < this.EndTime && !this.NonExtendable)
            {
                this.EndTime += GetSpan(Minutes, Seconds);
                return;
            }
            this.NonExtendable = false;
            this.StartTime = now;
            this.EndTime = now + GetSpan(Minutes, Seconds);
        }
        public void SetNewNonExtendableTimeWinow(int Minutes, int Seconds, DateTimeManager datetimemanager, out DateTimeError error, bool RequireServerTime)
        {
            // A window is replaced from now even when the clock went back, so only a missing
            // server time stops it.
            bool IsServerTime;
            DateTime now = datetimemanager.GetDateTimeNow(out IsServerTime);
            error = DateTimeError.Success;
            if (RequireServerTime && !IsServerTime)
            {
                error = DateTimeError.TimeUnableToBeResolved;
                return;
            }
            this.NonExtendable = true;
            this.StartTime = now;
            this.EndTime = now + GetSpan(Minutes, Seconds);
        }
        /// <summary>
        /// OnlyTheseTimesAcceptable: true while inside the window. After and At: true once the
        /// window is over (a pack never set counts as over).
        /// </summary>
        public bool IsTimePackActive(DateTimeManager datetimemanager, out DateTimeError error)
        {
            DateTime now = this.GetNow(datetimemanager, false, out error);
            if (error != DateTimeError.Success)
            {
                return false;
            }
            if (this.packtype == TimePackType.OnlyTheseTimesAcceptable)
            {
                return now >= this.StartTime && now < this.EndTime;
            }
            return now >= this.EndTime;
        }
        /// <summary>
        /// True once the window has ended; AllowServerTimeOnly also needs the server's time.
        /// </summary>
        public bool TimeIsComplete(DateTimeManager datetimemanager, bool AllowServerTimeOnly)
        {
            DateTimeError error;
            DateTime now = this.GetNow(datetimemanager, AllowServerTimeOnly, out error);
            return error == DateTimeError.Success && now >= this.EndTime;
        }
        public void GetTimePassedSinceStarting(DateTimeManager datetimemanager, out int Hours, out int Minutes, out int Seconds, out DateTimeError error)
        {
            DateTime now = this.GetNow(datetimemanager, false, out error);
            Hours = 0;
            Minutes = 0;
            Seconds = 0;
            if (error != DateTimeError.Success)
            {
                return;
            }
            TimeSpan passed = now - this.StartTime;
            Hours = (int)passed.TotalHours;
            Minutes = passed.Minutes;
            Seconds = passed.Seconds;
        }
        /// <summary>
        /// Whole days since the window started (a pack never set counts one). ClaimDay starts a
        /// new one-day window from now when at least one day has passed.
        /// </summary>
        public void HasOneDayPassedForThisPlayer(DateTimeManager datetimemanager, out int DaysPassed, bool ClaimDay)
        {
            DateTimeError error;
            DateTime now = this.GetNow(datetimemanager, false, out error);
            DaysPassed = 0;
            if (error != DateTimeError.Success)
            {
                return;
            }
            DaysPassed = this.StartTime == DateTime.MinValue ? 1 : (int)(now - this.StartTime).TotalDays;
            if (ClaimDay && DaysPassed > 0)
            {
                this.StartTime = now;
                this.EndTime = now.AddDays(1);
            }
        }
        /// <summary>
        /// Time left in the window as h:mm:ss (h:mm without seconds); zero once it has ended.
        /// </summary>
        public string GetTImeRemainingAsString(DateTimeManager datetimemanager, bool ShowSeconds = true)
        {
            DateTimeError error;
            DateTime now = this.GetNow(datetimemanager, false, out error);
            return FormatSpan(this.EndTime - now, ShowSeconds);
        }
        /// <summary>
        /// Time until one day after the window started.
        /// </summary>
        public string GetRemainingDayTimeLeftAsString(DateTimeManager datetimemanager, bool ShowSeconds)
        {
            DateTimeError error;
            DateTime now = this.GetNow(datetimemanager, false, out error);
            TimeSpan left = this.StartTime == DateTime.MinValue ? TimeSpan.Zero : this.StartTime.AddDays(1) - now;
            return FormatSpan(left, ShowSeconds);
        }
        private static string FormatSpan(TimeSpan span, bool ShowSeconds)
        {
            if (span < TimeSpan.Zero)
            {
                span = TimeSpan.Zero;
            }
            string text = ((int)span.TotalHours).ToString() + ":" + span.Minutes.ToString("00");
            if (ShowSeconds)
            {
                text += ":" + span.Seconds.ToString("00");
            }
            return text;
        }
        /// <summary>
        /// Writes start, end and the non-extendable flag, in that order, for LoadTimePack.
        /// </summary>
        public void SaveTimePack(Writer writer)
        {
            writer.WriteDateTime("tps", this.StartTime);
            writer.WriteDateTime("tpe", this.EndTime);
            writer.WriteBool("tpn", this.NonExtendable);
        }
        public void LoadTimePack(Reader reader)
        {
            this.StartTime = reader.ReadDateTime("tps");
            this.EndTime = reader.ReadDateTime("tpe");
            reader.ReadBool("tpn", ref this.NonExtendable);
        }
    }
}
