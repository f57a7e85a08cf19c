using System;

namespace SEngine.Time
{
    /// <summary>
    /// The game clock, in UTC. Once the server has given the time, now is that time plus the time
    /// passed on the device since, and counts as server time; before that the device clock is
    /// used. The latest time seen is saved with the game, and device time never reads earlier
    /// than it, so setting the device clock back does not wind the game back.
    /// </summary>
    public class DateTimeManager
    {
        public bool IsCurrentlyUsingServerTime;
        public DateTime LatestTimeSeen = DateTime.MinValue;

        private DateTime ServerTimeAtSync;
        private DateTime DeviceTimeAtSync;

        /// <summary>
        /// IsServerTime reports whether the time came from the server. QuickGrab reads the clock
        /// without recording it as the latest time seen.
        /// </summary>
        public DateTime GetDateTimeNow(out bool IsServerTime, bool QuickGrab = false)
        {
            DateTime now;
            IsServerTime = this.IsCurrentlyUsingServerTime;
            if (this.IsCurrentlyUsingServerTime)
            {
                now = this.ServerTimeAtSync + (DateTime.UtcNow - this.DeviceTimeAtSync);
            }
            else
            {
                now = DateTime.UtcNow;
                if (now < this.LatestTimeSeen)
                {
                    now = this.LatestTimeSeen;
                }
            }
            if (!QuickGrab && now > this.LatestTimeSeen)
            {
                this.LatestTimeSeen = now;
            }
            return now;
        }
        /// <summary>
        /// Starts the clock from the device; the server time, when it arrives, goes through
        /// ForceDataTmeFromSpringserver.
        /// </summary>
        public void TryToGetDateTime()
        {
            bool IsServerTime;
            this.GetDateTimeNow(out IsServerTime);
        }
        public void ForceDataTmeFromSpringserver(DateTime ServerTime)
        {
            this.ServerTimeAtSync = ServerTime;
            this.DeviceTimeAtSync = DateTime.UtcNow;
            this.IsCurrentlyUsingServerTime = true;
            if (ServerTime > this.LatestTimeSeen)
            {
                this.LatestTimeSeen = ServerTime;
            }
        }
        /// <summary>
        /// Keeps the later of the two latest times, so one player's save cannot wind the clock
        /// back for the others.
        /// </summary>
        public void MergeDateTimeManagersForMultiplePlayers(DateTimeManager Other)
        {
            if (Other.LatestTimeSeen > this.LatestTimeSeen)
            {
                this.LatestTimeSeen = Other.LatestTimeSeen;
            }
        }
        public void SaveTime(Writer writer)
        {
            writer.WriteDateTime("dtm", this.LatestTimeSeen);
        }
        public void LoadTime(Reader reader)
        {
            this.LatestTimeSeen = reader.ReadDateTime("dtm");
        }
    }
}
