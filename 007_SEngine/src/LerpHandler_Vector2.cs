using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// LerpHandler_Float for both axes of a Vector2: one time, delay and curve for the pair.
    /// </summary>
    public class LerpHandler_Vector2
    {
        public Vector2 Value;
        public Vector2 TargetValue;

        private LerpHandler_Float x = new LerpHandler_Float();
        private LerpHandler_Float y = new LerpHandler_Float();

        public void SetLerp(bool doLerp, Vector2 From, Vector2 To, float TimeToTake, bool DontReset = false)
        {
            this.x.Value = this.Value.X;
            this.y.Value = this.Value.Y;
            this.x.SetLerp(doLerp, From.X, To.X, TimeToTake, DontReset);
            this.y.SetLerp(doLerp, From.Y, To.Y, TimeToTake, DontReset);
            this.Value = new Vector2(this.x.Value, this.y.Value);
            this.TargetValue = To;
        }
        public void SetDelay(float DelayTime)
        {
            this.x.SetDelay(DelayTime);
            this.y.SetDelay(DelayTime);
        }
        /// <summary>
        /// Returns true once Value has reached TargetValue. Direct writes to Value or TargetValue
        /// restart the move from Value.
        /// </summary>
        public bool UpdateLerpHandler(float DeltaTime)
        {
            this.x.Value = this.Value.X;
            this.y.Value = this.Value.Y;
            this.x.TargetValue = this.TargetValue.X;
            this.y.TargetValue = this.TargetValue.Y;
            bool xdone = this.x.UpdateLerpHandler(DeltaTime);
            bool ydone = this.y.UpdateLerpHandler(DeltaTime);
            this.Value = new Vector2(this.x.Value, this.y.Value);
            return xdone && ydone;
        }
    }
}
