using System;

namespace SEngine.Lerp
{
    /// <summary>
    /// A "pop": after Delay the value grows from Min past the target to Max over ExpandTime, then
    /// settles back to Target over ContractTime. OnComplete runs once when it settles.
    /// </summary>
    public class PopLerper
    {
        public float CurrentValue;
        public bool HasCompleted;

        private float Min;
        private float Max;
        private float Target;
        private float ContractTime;
        private float ExpandTime;
        private float Delay;
        private float Timer;
        private Action OnComplete;

        public PopLerper(float _Min, float _Max, float _Target = 1f, float _ContractTime = 0.4f, float _ExpandTime = 0.2f, float _Delay = 0f, Action _OnComplete = null)
        {
            this.Min = _Min;
            this.Max = _Max;
            this.Target = _Target;
            this.ContractTime = _ContractTime;
            this.ExpandTime = _ExpandTime;
            this.Delay = _Delay;
            this.OnComplete = _OnComplete;
            this.CurrentValue = _Min;
        }
        public void OnUpdate(float DeltaTime)
        {
            if (this.HasCompleted)
            {
                return;
            }
            this.Timer += DeltaTime;
            float t = this.Timer - this.Delay;
            if (t < 0f)
            {
                this.CurrentValue = this.Min;
            }
            else if (t < this.ExpandTime)
            {
                this.CurrentValue = this.Min + (this.Max - this.Min) * SinCurves.GetEaseOutCurveValue(t / this.ExpandTime);
            }
            else if (t - this.ExpandTime < this.ContractTime)
            {
                this.CurrentValue = this.Max + (this.Target - this.Max) * SinCurves.GetEaseinAndOutCurveValue((t - this.ExpandTime) / this.ContractTime);
            }
            else
            {
                this.SetComplete();
            }
        }
        /// <summary>
        /// Jumps to the target and counts as complete; OnComplete runs if it has not yet.
        /// </summary>
        public void SetComplete()
        {
            this.CurrentValue = this.Target;
            if (!this.HasCompleted)
            {
                this.HasCompleted = true;
                if (this.OnComplete != null)
                {
                    this.OnComplete();
                }
            }
        }
    }
}
