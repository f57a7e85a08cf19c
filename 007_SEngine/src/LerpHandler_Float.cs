namespace SEngine
{
    /// <summary>
    /// Moves Value to TargetValue over a set time, after an optional delay, eased in and out.
    /// Value and TargetValue may also be written directly: a new target or value restarts the
    /// move from where Value is, over the same time. Before any lerp is set there is no time to
    /// move over, so a value written directly stays until one is.
    /// </summary>
    public class LerpHandler_Float
    {
        public float Value;
        public float TargetValue;

        private float StartValue;
        private float LerpTime;
        private float Elapsed;
        private float Delay;
        // What this handler last wrote, to notice outside writes.
        private float LastValue;
        private float LastTarget;

        /// <summary>
        /// doLerp true starts from From; false starts from the current Value. DontReset true keeps
        /// a delay given by SetDelay, and leaves a move already heading for To running; false
        /// drops any delay and always starts over.
        /// </summary>
        public void SetLerp(bool doLerp, float From, float To, float TimeToTake = 1f, bool DontReset = false)
        {
            if (doLerp)
            {
                this.Value = From;
            }
            if (!doLerp && DontReset && this.TargetValue == To && this.LastTarget == To && this.Value == this.LastValue && this.Value != To)
            {
                return;
            }
            if (!DontReset)
            {
                this.Delay = 0f;
            }
            this.TargetValue = To;
            this.Restart(TimeToTake);
        }
        public void SetDelay(float DelayTime)
        {
            this.Delay = DelayTime;
        }
        /// <summary>
        /// Returns true once Value has reached TargetValue.
        /// </summary>
        public bool UpdateLerpHandler(float DeltaTime)
        {
            if (this.TargetValue != this.LastTarget || this.Value != this.LastValue)
            {
                this.Restart(this.LerpTime);
            }
            if (this.Value == this.TargetValue || this.LerpTime == 0f)
            {
                return this.Value == this.TargetValue;
            }
            if (this.Delay > 0f)
            {
                this.Delay -= DeltaTime;
                if (this.Delay > 0f)
                {
                    return false;
                }
                // Time left over from the delay is used for the move.
                DeltaTime = -this.Delay;
                this.Delay = 0f;
            }
            this.Elapsed += DeltaTime;
            if (this.Elapsed >= this.LerpTime)
            {
                this.Value = this.TargetValue;
            }
            else
            {
                this.Value = this.StartValue + (this.TargetValue - this.StartValue) * SinCurves.GetEaseinAndOutCurveValue(this.Elapsed / this.LerpTime);
            }
            this.LastValue = this.Value;
            return this.Value == this.TargetValue;
        }
        private void Restart(float TimeToTake)
        {
            this.StartValue = this.Value;
            this.LerpTime = TimeToTake;
            this.Elapsed = 0f;
            this.LastValue = this.Value;
            this.LastTarget = this.TargetValue;
        }
    }
}
