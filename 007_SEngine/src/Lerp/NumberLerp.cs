namespace SEngine.Lerp
{
    /// <summary>
    /// A counter that rolls from the number shown to a new number over TransitionTime, for
    /// score and gold displays.
    /// </summary>
    public class NumberLerp
    {
        public float CurrentTransitioningValue;
        /// <summary>
        /// The number being rolled to; the display should use CurrentTransitioningValue.
        /// </summary>
        public int CurrentTargetValue_DoNotDraw;

        private float StartValue;
        private float TransitionTime = 1f;
        private float Elapsed;

        /// <summary>
        /// Shows Number at once and sets how long later changes take to roll.
        /// </summary>
        public void SetBasicNumberAndTarget(int Number, float _TransitionTime)
        {
            this.CurrentTransitioningValue = Number;
            this.CurrentTargetValue_DoNotDraw = Number;
            this.StartValue = Number;
            this.TransitionTime = _TransitionTime;
            this.Elapsed = _TransitionTime;
        }
        /// <summary>
        /// Rolls from the number shown now to Number.
        /// </summary>
        public void SetNewValue(int Number)
        {
            this.StartValue = this.CurrentTransitioningValue;
            this.CurrentTargetValue_DoNotDraw = Number;
            this.Elapsed = 0f;
        }
        /// <summary>
        /// Returns true once the target is shown.
        /// </summary>
        public bool UpdateNumberLerp(float DeltaTime)
        {
            this.Elapsed += DeltaTime;
            if (this.Elapsed >= this.TransitionTime)
            {
                this.CurrentTransitioningValue = this.CurrentTargetValue_DoNotDraw;
            }
            else
            {
                this.CurrentTransitioningValue = this.StartValue + (this.CurrentTargetValue_DoNotDraw - this.StartValue) * SinCurves.GetEaseOutCurveValue(this.Elapsed / this.TransitionTime);
            }
            return this.LerpComplete();
        }
        public bool LerpComplete()
        {
            return this.CurrentTransitioningValue == this.CurrentTargetValue_DoNotDraw;
        }
    }
}
