/*
 * Holds the timings of one recorded cast and the cast type it was meant to be, and writes or reads
 * its five timings through SEngine's Writer and Reader.
 */
namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager
{
    class PlayerTestEntry
    {
        public float BackSwingFullTime; //the total full time of the backswing to check you didn't move the stick backwards
        public float BackSwingTimeMovingStick; //backswing time with constant movement of the stick
        public float TotalSwingTime;
        public float ThrowTimeMovingStick;
        public float ThrowTime;
        public CurentTestType currenttest;

        /// <summary>
        /// UpSwingTime is stored as ThrowTime and UpSwingTimeWhenMoving as ThrowTimeMovingStick;
        /// the parameter order differs from the field order, so callers must pass by position as
        /// EndShot does.
        /// </summary>
        public PlayerTestEntry(float _BackSwingFullTime, float UpSwingTime, float _TotalSwingTime, float _BackSwingTimeWhenMoving, float UpSwingTimeWhenMoving, CurentTestType _currenttest)
        {
            this.BackSwingFullTime = _BackSwingFullTime;
            this.BackSwingTimeMovingStick = _BackSwingTimeWhenMoving;
            this.TotalSwingTime = _TotalSwingTime;
            this.ThrowTime = UpSwingTime;
            this.ThrowTimeMovingStick =UpSwingTimeWhenMoving;
            this.currenttest = _currenttest;
        }

        public PlayerTestEntry(SEngine.Reader reader)
        {
            // The five reads must stay in the same order as the writes in SavePlayerTestEntry,
            // because every value carries the same "t" tag.
            reader.ReadFloat("t", ref this.BackSwingFullTime);
            reader.ReadFloat("t", ref this.BackSwingTimeMovingStick);
            reader.ReadFloat("t", ref this.TotalSwingTime);
            reader.ReadFloat("t", ref this.ThrowTimeMovingStick);
            reader.ReadFloat("t", ref this.ThrowTime);
        }
        public void SavePlayerTestEntry(SEngine.Writer writer)
        {
            writer.WriteFloat("t", this.BackSwingFullTime);
            writer.WriteFloat("t", this.BackSwingTimeMovingStick);
            writer.WriteFloat("t", this.TotalSwingTime);
            writer.WriteFloat("t", this.ThrowTimeMovingStick);
            writer.WriteFloat("t", this.ThrowTime);       
        }
    }
}
