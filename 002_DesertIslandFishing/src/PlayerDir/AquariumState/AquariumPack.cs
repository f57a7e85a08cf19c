/*
 * Tracks the slots of one aquarium layout: for each slot, a timer and the index of the fish placed
 * there, with -1 meaning empty. Both arrays share slot indexes. They are sized from the layout's
 * tank count when new, or from the saved count when loaded. AddFish restarts a slot's timer with
 * the layout's maturation value, and the query methods read timers against Game1.timemanager.
 * GetMoneyearned turns whole elapsed hours into earnings, capped at 24.
 */
using System;

using Microsoft.Xna.Framework;

using SEngine.Time;

using DesertIslandFishing;

using DesertIslandFishing.Aquarium.Environment.FishTanks;

namespace DesertIslandFishing.PlayerDir.AquariumState {
    class AquariumPack {
        /// <summary>
        /// Holds one timer per slot, indexed alongside FishIndexes.
        /// </summary>
        TimePack[] tpFM;

        /// <summary>
        /// Reflects only the most recent ResetTimer call, for any slot: it is true when adding time
        /// to that timer did not return Success.
        /// </summary>
        public bool ServerTimeError_WaitingToStart;

        /// <summary>
        /// Holds one fish index per slot, used to index player.fishdata.fish, with -1 for an empty
        /// slot.
        /// </summary>
        internal int[] FishIndexes;

        public TankLayout tanklayout;

        public AquariumPack(TankLayout tanktype) {
            // set base details
            tanklayout = tanktype;

            // set length of arrays.
            tpFM = new TimePack[Aquarium.Environment.FishTanks.TankSetHolder.GetTankLayoutNumberOfTanks(tanktype)];

            // Both arrays take the layout's tank count, so valid slots run from 0 to that count
            // minus one.
            FishIndexes = new int[Aquarium.Environment.FishTanks.TankSetHolder.GetTankLayoutNumberOfTanks(tanktype)];

            for (int i = 0; i < tpFM.Length; i++) {
                tpFM[i] = new TimePack(TimePackType.OnlyTheseTimesAcceptable);
                // -1 marks the slot as holding no fish.
                FishIndexes[i] = -1;
            }
        }

        public AquariumPack(SEngine.Reader reader, ref bool IsWaitingForDateTimeManagerToGetSever) {
            LoadAquariumPack(reader, ref IsWaitingForDateTimeManagerToGetSever);
        }

        public void AddFish(int _FishIndexToUse, SEngine.Time.DateTimeManager datetimemanager, int Slot) {
            // The timer is restarted before the fish index is stored, so a newly added fish starts
            // a fresh maturation period.
            ResetTimer(datetimemanager, Slot);
            FishIndexes[Slot] = _FishIndexToUse;
        }

        private void ResetTimer(SEngine.Time.DateTimeManager datetimemanager, int Slot) {
            // A new TimePack replaces the old one, dropping its previous timing.
            tpFM[Slot] = new TimePack(TimePackType.OnlyTheseTimesAcceptable);

            SEngine.Time.DateTimeError timeerror;
            // The layout's maturation value goes to the timer; any result other than Success sets
            // the waiting flag.
            tpFM[Slot].AddHoursToActivePeriod(GetMaturation(tanklayout), 0, datetimemanager, out timeerror);

            if (timeerror != SEngine.Time.DateTimeError.Success) {
                ServerTimeError_WaitingToStart = true;
            } else {
                ServerTimeError_WaitingToStart = false;
            }
        }

        public bool GetIsReadyToCollect(int SubIndex, bool AllowServerTimeOnly = false) {
            return tpFM[SubIndex].TimeIsComplete(Game1.timemanager, AllowServerTimeOnly);
        }

        public string GetTImeRemainingAsString(int SubIndex) {
            return tpFM[SubIndex].GetTImeRemainingAsString(Game1.timemanager);
        }

        public bool IsTimePackActive(int SubIndex, out SEngine.Time.DateTimeError error) {
            return tpFM[SubIndex].IsTimePackActive(Game1.timemanager, out error);
        }

        public void GetTimePassedSinceStarting(out int Hours, out int Minutes, out int Seconds, out SEngine.Time.DateTimeError error, int SubIndex) {
            tpFM[SubIndex].GetTimePassedSinceStarting(Game1.timemanager, out Hours, out Minutes, out Seconds, out error);
        }

        public int GetFishInHere(int slot) {
            return FishIndexes[slot];
        }

        /// <summary>
        /// Will work out how much money the fish has earned since you last collected the money.
        /// 
        /// Will give you 24 hours of earnings if you have not collected it after 24 hours
        /// </summary>
        public int GetMoneyearned(SEngine.Time.DateTimeManager datetimemanager, Player player, out bool TimeWasSuccessfullyRecieved, out bool IsAtMaxTime, int SLot) {
            // Earnings use whole hours only, since minutes and seconds never enter the product.
            int MaxHrs = 24;

            int hours, minutes, seconds;
            SEngine.Time.DateTimeError error;
            tpFM[SLot].GetTimePassedSinceStarting(datetimemanager, out hours, out minutes, out seconds, out error);

            // Hours over 24 are clamped, so 30 hours becomes 24 and a fish rated 2.5 per hour
            // returns ceil(2.5 * 24) = 60.
            if (hours > MaxHrs) {
                hours = MaxHrs;
                minutes = 0;
                seconds = 0; // to make sure we give the max hrs of earnings when they go over.
            }

            TimeWasSuccessfullyRecieved = error == SEngine.Time.DateTimeError.Success;

            // This is true at exactly 24 hours as well as after clamping.
            IsAtMaxTime = hours >= MaxHrs;

            // The slot must hold a valid fish index. Rounding up counts any fraction as one more
            // unit, so 1.2 * 3 = 3.6 returns 4.
            return (int)Math.Ceiling((double)((player.fishdata.fish[FishIndexes[SLot]].GetAquariumV(player)) * hours));
        }

        public void CollectMoneyFromFishTank(SEngine.Time.DateTimeManager datetimemanager, Player player, int Slot) {
            SEngine.Time.DateTimeError Error;

            // Starts a new timing window for the slot with the layout's maturation value, read
            // against Game1.timemanager.
            tpFM[Slot].SetNewNonExtendableTimeWinow(GetMaturation(tanklayout), 0, Game1.timemanager, out Error, false);
        }

        public static float getHrs(TankLayout tanklayout) {
            // GetMaturation's negative value is divided by 60 and negated; for FourSmallTanks,
            // -120 becomes 2 hours.
            return (((float)GetMaturation(tanklayout)) / 60) * -1f;
        }

        private static int GetMaturation(TankLayout tanklayout) {
            // Every value is negative, and unlisted layouts fall back to -720, the same as
            // HumongousTank.
            switch (tanklayout) {
            case TankLayout.FourSmallTanks: return -2 * 60;
            case TankLayout.HumongousTank: return -12 * 60;
            case TankLayout.SingleMediumTank: return -30 * 3;
            case TankLayout.SixVerySmallTanks: return -1 * 60;
            case TankLayout.ThreeHorizontalTanks: return -3 * 60;
            case TankLayout.TwoBiggerHorizontal: return -6 * 60;
            case TankLayout.TwoVerticalTanks: return -5 * 60;
            default: return -12 * 60;
            }
        }

        #region Save/Loading

        public void SaveAquariumPack(SEngine.Writer writer, ref bool IsWaitingForDateTimeManagerToGetSever) {
            // The order is layout, slot count, then each slot's TimePack followed by its fish
            // index. LoadAquariumPack reads in exactly this order, so the two methods must change
            // together.
            writer.WriteInt("t", (int)tanklayout);

            writer.WriteInt("t", tpFM.Length);
            for (int i = 0; i < tpFM.Length; i++) {
                tpFM[i].SaveTimePack(writer);

                writer.WriteInt("t", FishIndexes[i]);
            }
        }

        public void LoadAquariumPack(SEngine.Reader reader, ref bool IsWaitingForDateTimeManagerToGetSever) {
            int HelpInt = 0;

            reader.ReadInt("t", ref HelpInt);
            tanklayout = (TankLayout)HelpInt;

            // The arrays are sized from the saved count rather than recomputed from the layout.
            reader.ReadInt("t", ref HelpInt);

            tpFM = new TimePack[HelpInt];
            FishIndexes = new int[HelpInt];

            for (int i = 0; i < tpFM.Length; i++) {
                // Each timer is created first and then filled from the reader by LoadTimePack.
                tpFM[i] = new TimePack(TimePackType.OnlyTheseTimesAcceptable);
                tpFM[i].LoadTimePack(reader);

                // ReadInt writes straight into the array element through ref.
                reader.ReadInt("t", ref FishIndexes[i]);
            }
        }

        #endregion
    }
}
