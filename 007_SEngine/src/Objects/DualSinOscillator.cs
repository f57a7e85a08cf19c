using Microsoft.Xna.Framework;

namespace SEngine.Objects
{
    /// <summary>
    /// Wobble on two axes: each axis swings by its scale at its own speed (cycles a second), so
    /// the offset traces a wandering loop.
    /// </summary>
    public class DualSinOscillator
    {
        public Vector2 CurrentOffset;
        private float XSpeed;
        private float YSpeed;
        private float XScale;
        private float YScale;
        private float XTimer;
        private float YTimer;

        public DualSinOscillator(float _XSpeed, float _YSpeed, float _XScale, float _YScale)
        {
            this.XSpeed = _XSpeed;
            this.YSpeed = _YSpeed;
            this.XScale = _XScale;
            this.YScale = _YScale;
        }
        public void UpdateDualSinOscillator(float DeltaTime)
        {
            this.CurrentOffset = new Vector2(SinOscillator.OscillateWithSin(ref this.XTimer, this.XSpeed, DeltaTime) * this.XScale, SinOscillator.OscillateWithSin(ref this.YTimer, this.YSpeed, DeltaTime) * this.YScale);
        }
    }
}
