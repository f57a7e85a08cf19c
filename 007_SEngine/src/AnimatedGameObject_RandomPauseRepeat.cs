using System;

namespace SEngine
{
    /// <summary>
    /// An animation that plays a random number of loops, rests on frame 0 for a random time, and
    /// plays again, so scenery does not move in lockstep. Without SetUpPauseSystem it simply
    /// loops.
    /// </summary>
    public class AnimatedGameObject_RandomPauseRepeat : AnimatedGameObject
    {
        private bool PauseSystemActive;
        private float MinPause;
        private float MaxPause;
        private int MinLoops;
        private int MaxLoops;
        private int LoopsLeft;
        private float PauseLeft;

        /// <summary>
        /// Loops between MinLoops and MaxLoops (both included), then a pause of MinPause to
        /// MaxPause seconds; the two bounds of each pair may come in either order.
        /// </summary>
        public void SetUpPauseSystem(float _MinPause, float _MaxPause, int _MinLoops, int _MaxLoops, Random rnd)
        {
            this.PauseSystemActive = true;
            this.MinPause = System.Math.Min(_MinPause, _MaxPause);
            this.MaxPause = System.Math.Max(_MinPause, _MaxPause);
            this.MinLoops = System.Math.Max(1, System.Math.Min(_MinLoops, _MaxLoops));
            this.MaxLoops = System.Math.Max(this.MinLoops, System.Math.Max(_MinLoops, _MaxLoops));
            this.LoopsLeft = rnd.Next(this.MinLoops, this.MaxLoops + 1);
        }
        public void UpdateAnimatedGameObject_RandomPauseRepeat(float DeltaTime, Random rnd)
        {
            if (!this.PauseSystemActive)
            {
                this.UpdateAnimation(DeltaTime);
                return;
            }
            if (this.PauseLeft > 0f)
            {
                this.PauseLeft -= DeltaTime;
                if (this.PauseLeft <= 0f)
                {
                    this.PauseLeft = 0f;
                    this.LoopsLeft = rnd.Next(this.MinLoops, this.MaxLoops + 1);
                    this.IsAnimating = true;
                }
                return;
            }
            if (this.UpdateAnimation(DeltaTime))
            {
                this.LoopsLeft--;
                if (this.LoopsLeft <= 0)
                {
                    this.ForceSTopAndResetToFrameZero();
                    this.PauseLeft = this.MinPause + (float)rnd.NextDouble() * (this.MaxPause - this.MinPause);
                    if (this.PauseLeft <= 0f)
                    {
                        this.LoopsLeft = rnd.Next(this.MinLoops, this.MaxLoops + 1);
                        this.IsAnimating = true;
                    }
                }
            }
        }
    }
}
