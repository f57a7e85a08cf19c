namespace SEngine
{
    /// <summary>
    /// Several lerps over the same range, each starting DelayBetween seconds after the one
    /// before, e.g. for elements that slide away one after another.
    /// </summary>
    public class LerpHandler_FloatArray
    {
        public LerpHandler_Float[] arrayoflerpers;

        public LerpHandler_FloatArray(int Count, float DelayBetween, float From, float To, float TimeToTake)
        {
            this.arrayoflerpers = new LerpHandler_Float[Count];
            for (int i = 0; i < Count; i++)
            {
                this.arrayoflerpers[i] = new LerpHandler_Float();
                this.arrayoflerpers[i].SetDelay(DelayBetween * i);
                this.arrayoflerpers[i].SetLerp(true, From, To, TimeToTake, true);
            }
        }
        public void UpdateArrayLerpers(float DeltaTime)
        {
            for (int i = 0; i < this.arrayoflerpers.Length; i++)
            {
                this.arrayoflerpers[i].UpdateLerpHandler(DeltaTime);
            }
        }
        public bool IsComplete()
        {
            for (int i = 0; i < this.arrayoflerpers.Length; i++)
            {
                if (this.arrayoflerpers[i].Value != this.arrayoflerpers[i].TargetValue)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
