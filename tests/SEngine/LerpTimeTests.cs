/*
 * Runs the float lerp helpers and the TimePack windows against chosen elapsed times, checking
 * values, done flags and completion properties. Each lerp test feeds deltas that land before,
 * inside and after a delay or a lerp. The time tests pin a DateTimeManager to a forced server time
 * and move it to open, close, refuse or restart a TimePack window. The last test round-trips a
 * pack and a clock through one Writer and Reader.
 */
using System;
using SEngine;
using SEngine.Lerp;
using SEngine.Time;
using Xunit;

namespace Tests.SEngineTests
{
    public class LerpTimeTests
    {
        [Fact]
        public void LerpReachesTargetAfterDelayAndTime()
        {
            LerpHandler_Float lerper = new LerpHandler_Float();
            // The 0.5 s delay is set before SetLerp; with its last argument true SetLerp keeps it,
            // while the next test shows false dropping it.
            lerper.SetDelay(0.5f);
            lerper.SetLerp(true, 1024f, 0f, 1f, true);

            // 0.4 s is still inside the delay, so the value stays on its start of 1024 and the
            // update reports not done.
            Assert.False(lerper.UpdateLerpHandler(0.4f));
            Assert.Equal(1024f, lerper.Value);
            // By now 1.0 s has passed: 0.5 s of delay plus 0.5 s into the 1 s lerp, so the value
            // must sit strictly between the ends.
            Assert.False(lerper.UpdateLerpHandler(0.6f));
            Assert.True(lerper.Value < 1024f && lerper.Value > 0f);
            // The total of 1.9 s passes 0.5 + 1 = 1.5 s, so the update returns true and the value
            // lands exactly on 0, not past it.
            Assert.True(lerper.UpdateLerpHandler(0.9f));
            Assert.Equal(0f, lerper.Value);
        }

        [Fact]
        public void LerpWithoutDontResetDropsTheDelay()
        {
            LerpHandler_Float lerper = new LerpHandler_Float();
            lerper.SetDelay(5f);
            lerper.SetLerp(true, 0f, 10f, 1f, false);

            // With false the 5 s delay never holds the lerp back, so one 1 s update ends the 1 s
            // lerp on 10.
            Assert.True(lerper.UpdateLerpHandler(1f));
            Assert.Equal(10f, lerper.Value);
        }

        [Fact]
        public void DirectTargetChangeRestartsFromCurrentValue()
        {
            LerpHandler_Float lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0f, 10f, 1f);
            lerper.UpdateLerpHandler(1f);

            // Setting TargetValue directly is expected to start a fresh 1 s lerp from 10: half way
            // the value is strictly between 10 and 20, and 0.5 s more ends it on 20.
            lerper.TargetValue = 20f;

            Assert.False(lerper.UpdateLerpHandler(0.5f));
            Assert.InRange(lerper.Value, 10.01f, 19.99f);
            Assert.True(lerper.UpdateLerpHandler(0.5f));
            Assert.Equal(20f, lerper.Value);
        }

        [Fact]
        public void StaggeredArrayCompletesWhenTheLastArrives()
        {
            LerpHandler_FloatArray array = new LerpHandler_FloatArray(4, 0.1f, 0f, -1f, 1f);

            // After 1 s the first of the four lerpers is on its target -1 while the array is still
            // incomplete; 0.3 s more finishes the last one, so IsComplete waits for every lerper.
            array.UpdateArrayLerpers(1.0f);
            Assert.Equal(-1f, array.arrayoflerpers[0].Value);
            Assert.False(array.IsComplete());

            array.UpdateArrayLerpers(0.3f);
            Assert.True(array.IsComplete());
        }

        [Fact]
        public void PopOvershootsThenSettlesOnTarget()
        {
            bool called = false;
            PopLerper pop = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0.1f, () => called = true);

            // At 0.05 s the value has not left 0; by 0.3 s it has passed the resting value 1, and
            // by 0.8 s it has completed, run the callback and settled exactly on 1.
            pop.OnUpdate(0.05f);
            Assert.Equal(0f, pop.CurrentValue);
            pop.OnUpdate(0.25f);
            Assert.True(pop.CurrentValue > 1f);
            pop.OnUpdate(0.5f);

            Assert.True(pop.HasCompleted);
            Assert.True(called);
            Assert.Equal(1f, pop.CurrentValue);
        }

        [Fact]
        public void NumberRollsToNewValue()
        {
            NumberLerp number = new NumberLerp();
            // The number starts at 100 with a 1 s roll; SetNewValue(200) then rolls it, half way
            // between after 0.5 s and exactly 200 after 1 s.
            number.SetBasicNumberAndTarget(100, 1f);
            number.SetNewValue(200);

            Assert.False(number.UpdateNumberLerp(0.5f));
            Assert.InRange(number.CurrentTransitioningValue, 100.01f, 199.99f);
            Assert.True(number.UpdateNumberLerp(0.5f));
            Assert.Equal(200f, number.CurrentTransitioningValue);
        }

        [Fact]
        public void TimePackWindowEndsAfterItsMinutesOnServerTime()
        {
            DateTimeManager clock = new DateTimeManager();
            DateTime start = new DateTime(2030, 1, 1, 12, 0, 0, DateTimeKind.Utc);
            // The forced time is what the clock reports, so moving it steps the pack through time
            // without waiting.
            clock.ForceDataTmeFromSpringserver(start);
            TimePack pack = new TimePack(TimePackType.OnlyTheseTimesAcceptable);
            DateTimeError error;

            // The window set by -120, 0 is expected to be open at the start and closed 121 minutes
            // later, when 2 hours and 1 minute have passed.
            pack.AddHoursToActivePeriod(-120, 0, clock, out error);

            Assert.Equal(DateTimeError.Success, error);
            Assert.True(pack.IsTimePackActive(clock, out error));
            Assert.False(pack.TimeIsComplete(clock, true));

            clock.ForceDataTmeFromSpringserver(start.AddMinutes(121));
            Assert.False(pack.IsTimePackActive(clock, out error));
            Assert.True(pack.TimeIsComplete(clock, true));
            int hours, minutes, seconds;
            pack.GetTimePassedSinceStarting(clock, out hours, out minutes, out seconds, out error);
            Assert.Equal(2, hours);
            Assert.Equal(1, minutes);
        }

        [Fact]
        public void ClockSetBeforeTheWindowCannotBeResolved()
        {
            DateTimeManager clock = new DateTimeManager();
            DateTime start = new DateTime(2030, 1, 1, 12, 0, 0, DateTimeKind.Utc);
            clock.ForceDataTmeFromSpringserver(start);
            TimePack pack = new TimePack(TimePackType.After);
            DateTimeError error;
            pack.AddHoursToActivePeriod(-60, 0, clock, out error);

            // The clock now reads 5 hours before the window was set, which the pack cannot place,
            // so the check fails with TimeUnableToBeResolved rather than a plain inactive.
            clock.ForceDataTmeFromSpringserver(start.AddHours(-5));

            Assert.False(pack.IsTimePackActive(clock, out error));
            Assert.Equal(DateTimeError.TimeUnableToBeResolved, error);
        }

        [Fact]
        public void NonExtendableWindowRestartsInsteadOfGrowing()
        {
            DateTimeManager clock = new DateTimeManager();
            DateTime start = new DateTime(2030, 1, 1, 12, 0, 0, DateTimeKind.Utc);
            clock.ForceDataTmeFromSpringserver(start);
            TimePack pack = new TimePack(TimePackType.OnlyTheseTimesAcceptable);
            DateTimeError error;

            pack.SetNewNonExtendableTimeWinow(-60, 0, clock, out error, false);
            clock.ForceDataTmeFromSpringserver(start.AddMinutes(30));
            // Because the window is non-extendable, adding to it 30 minutes later restarts it:
            // start +30 and end +30 + 60 = +90 minutes, checked within five seconds.
            pack.AddHoursToActivePeriod(-60, 0, clock, out error);

            Assert.Equal(start.AddMinutes(30), pack.StartTime, TimeSpan.FromSeconds(5));
            Assert.Equal(start.AddMinutes(90), pack.EndTime, TimeSpan.FromSeconds(5));
        }

        [Fact]
        public void TimePackAndClockSurviveSaveAndLoad()
        {
            DateTimeManager clock = new DateTimeManager();
            clock.ForceDataTmeFromSpringserver(new DateTime(2090, 1, 1, 12, 0, 0, DateTimeKind.Utc));
            TimePack pack = new TimePack(TimePackType.At);
            int days;
            pack.HasOneDayPassedForThisPlayer(clock, out days, true);
            Writer writer = new Writer("timepacktest.sav", true);
            // The pack is written before the clock and read back in that same order.
            pack.SaveTimePack(writer);
            clock.SaveTime(writer);

            Reader reader = new Reader();
            // The reader is filled from the writer's prepared string, not from the save file.
            reader.FromString(writer.PrepareAndGetDataToWrite(0));
            TimePack loaded = new TimePack(TimePackType.At);
            loaded.LoadTimePack(reader);
            DateTimeManager loadedclock = new DateTimeManager();
            loadedclock.LoadTime(reader);

            Assert.Equal(1, days);
            Assert.Equal(pack.StartTime, loaded.StartTime);
            Assert.Equal(pack.EndTime, loaded.EndTime);
            // Without server time the device clock (earlier than 2090) cannot read before the
            // saved time.
            bool isServerTime;
            Assert.True(loadedclock.GetDateTimeNow(out isServerTime) >= clock.LatestTimeSeen);
            Assert.False(isServerTime);
        }
    }
}
