/*
 * Tracks play-time state: two time packs, the first-played date and two day counters, saved and
 * loaded as one block. IsTPGo and GetTimeLeft read tpFM, and WatchedVideoForMultiplayer changes
 * its active period. SaveTP first updates the date fields and counters from the time manager's
 * current date and then writes them. LoadTP must read the fields back in the same order.
 */
using System;
namespace DesertIslandFishing.PlayerDir
{
    class TP
    {
        SEngine.Time.TimePack tpFM;
        public SEngine.Time.TimePack tpFM24;
        private DateTime DateFirstPlayed;
        private DateTime LastDayRecordedForCheckins;
        public SEngine.Objects.NumberObfiscatorV1 days_SinceFirst;
        public SEngine.Objects.NumberObfiscatorV1 days_CheckedIn;
        
        public TP()
        {
            tpFM = new SEngine.Time.TimePack( SEngine.Time.TimePackType.After);
            tpFM24 = new SEngine.Time.TimePack( SEngine.Time.TimePackType.At);
            this.days_SinceFirst = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            this.days_CheckedIn = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            // A default DateTime has year 1, which SaveTP treats as not yet set through its Year <
            // 1000 checks.
            this.LastDayRecordedForCheckins = new DateTime();
            this.DateFirstPlayed = new DateTime();
        }
        public bool IsTPGo(SEngine.Time.DateTimeManager dateTimeManager)
        {
            SEngine.Time.DateTimeError derror;
            // The date error from the check is discarded, and only the active flag is returned.
            bool TPFM = tpFM.IsTimePackActive(dateTimeManager, out derror);
            return TPFM;
        }
        public string GetTimeLeft()
        {
            return this.tpFM.GetTImeRemainingAsString(Game1.timemanager, true);
        }
        public SEngine.Time.DateTimeError WatchedVideoForMultiplayer(SEngine.Time.DateTimeManager dateTimeManager)
        {
            SEngine.Time.DateTimeError error;
            // Passes -60 hours to tpFM's active period and hands back whatever error the time pack
            // reports.
            this.tpFM.AddHoursToActivePeriod(-60, 0, dateTimeManager,out error,false);
            return error;
        }

        public void LoadTP(SEngine.Reader reader)
        {
            // Reads in the order SaveTP writes: tpFM, tpFM24, the "t" ticks, then days_SinceFirst
            // and days_CheckedIn.
            tpFM.LoadTimePack(reader);
            tpFM24.LoadTimePack(reader);
            long timeAsLong = 0;
            reader.ReadLong("t",ref timeAsLong);
            this.DateFirstPlayed = new DateTime(timeAsLong);
            days_SinceFirst.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            days_CheckedIn.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }
        public void SaveTP(SEngine.Writer writer, bool forceDayChange = false)
        {
            bool IsDateReliable;
            DateTime timenow = Game1.timemanager.GetDateTimeNow(out IsDateReliable, false);
            // The first-played date is set once, on the first save that has a reliable date.
            if (this.DateFirstPlayed.Year < 1000)
            {
                if (IsDateReliable)
                {
                    this.DateFirstPlayed = timenow;
                }
            }
            if (IsDateReliable)
            {
                // Counters change only when the date is reliable and falls on a later calendar day
                // than the last recorded one, or when forceDayChange is set.
                if (timenow.DayOfYear > this.LastDayRecordedForCheckins.DayOfYear || timenow.Year > this.LastDayRecordedForCheckins.Year || forceDayChange)
                {
                    int amt = 0;
                    if (this.LastDayRecordedForCheckins.Year < 1000)
                    {
                        amt = 1;
                        //This is her first check in
                    }
                    else if (timenow.Year > this.LastDayRecordedForCheckins.Year)
                    {
                        // Across a year boundary the gap is counted as if the old year had 365
                        // days: last day 360 and now day 3 gives 5 + 3 = 8.
                        amt = 365 - this.LastDayRecordedForCheckins.DayOfYear;
                        amt += timenow.DayOfYear;
                    }
                    else
                    {
                        // Within the same year the gap is the difference of the two day-of-year
                        // values. This is 0 when forceDayChange triggers on the same day, while
                        // days_CheckedIn still rises by one.
                        amt += timenow.DayOfYear - this.LastDayRecordedForCheckins.DayOfYear;
                    }
                    this.days_SinceFirst.SmartAddValue_MinimumThreshold(false, amt, 0, 0);
                    this.days_CheckedIn.SmartAddValue_MinimumThreshold(false, 1, 0, 0);
                    // Recording today stops later saves on the same day from counting again.
                    this.LastDayRecordedForCheckins = timenow;
                }
            }
            tpFM.SaveTimePack(writer);
            tpFM24.SaveTimePack(writer);
            writer.WriteLong( "t",this.DateFirstPlayed.Ticks);
            this.days_SinceFirst.SaveObfiscator(writer);
            this.days_CheckedIn.SaveObfiscator(writer);

        }
    }
}
