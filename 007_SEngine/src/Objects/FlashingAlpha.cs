namespace SEngine.Objects
{
    /// <summary>
    /// An alpha that swings smoothly between 0 and 1. Fast and Medium are shared by everything
    /// that flashes and are advanced once a frame by Updates.
    /// </summary>
    public class FlashingAlpha
    {
        public static FlashingAlpha Fast = new FlashingAlpha(0.5f);
        public static FlashingAlpha Medium = new FlashingAlpha(1f);

        public float fAlpha;
        private float Period;
        private float Timer;

        /// <summary>
        /// Period: seconds for one full swing from 0 to 1 and back.
        /// </summary>
        public FlashingAlpha(float _Period)
        {
            this.Period = _Period;
        }
        public void UpdateFlashingAlpha(float DeltaTime)
        {
            this.Timer = (this.Timer + DeltaTime) % this.Period;
            this.fAlpha = 0.5f - 0.5f * (float)System.Math.Cos(this.Timer / this.Period * System.Math.PI * 2.0);
        }
        public static void UpdateFlashingAlphas(float DeltaTime)
        {
            Fast.UpdateFlashingAlpha(DeltaTime);
            Medium.UpdateFlashingAlpha(DeltaTime);
        }
    }
}
