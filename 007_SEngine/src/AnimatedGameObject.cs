using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// A GameObject that steps DrawRect through frames in the texture. Frames sit side by side
    /// with a one pixel gap, so frame n starts n * (width + 1) to the right of frame 0; with
    /// FramesPerRow set they wrap onto rows below, also one pixel apart.
    /// </summary>
    public class AnimatedGameObject : GameObject
    {
        public bool IsAnimating;
        public bool PlayOnlyOnce;
        public int Frame;

        private Rectangle FirstFrame;
        private int Frames = 1;
        private int FramesPerRow;
        private float MinFrameTime;
        private float MaxFrameTime;
        private float FrameTimer;
        private Random rnd = new Random();

        public AnimatedGameObject() : base()
        {
        }

        /// <summary>
        /// Each frame lasts a random time between MinFrameTime and MaxFrameTime, so copies do not
        /// animate in step. RandomStartFrame starts on a random frame instead of frame 0.
        /// UseRows with FramesPerRow above 0 wraps the frames into rows of that many (1 stacks them
        /// in a column).
        /// </summary>
        public void SetUpAnimation(Rectangle _FirstFrame, int _Frames, bool RandomStartFrame, float _MinFrameTime, float _MaxFrameTime, Random _rnd, bool UseRows = false, int _FramesPerRow = 0)
        {
            this.FirstFrame = _FirstFrame;
            this.FramesPerRow = UseRows ? _FramesPerRow : 0;
            this.Frames = System.Math.Max(1, _Frames);
            this.MinFrameTime = System.Math.Min(_MinFrameTime, _MaxFrameTime);
            this.MaxFrameTime = System.Math.Max(_MinFrameTime, _MaxFrameTime);
            this.rnd = _rnd ?? this.rnd;
            this.Frame = RandomStartFrame ? this.rnd.Next(this.Frames) : 0;
            this.FrameTimer = this.GetFrameTime();
            this.IsAnimating = true;
            this.SetFrameRect();
        }
        /// <summary>
        /// Animates from the current DrawRect with one frame time.
        /// </summary>
        public void SetUpSimpleSnimation(int _Frames, float FrameTime, Random _rnd)
        {
            this.SetUpAnimation(this.DrawRect, _Frames, false, FrameTime, FrameTime, _rnd);
        }
        /// <summary>
        /// Returns true on the update that finishes a pass through the frames. With PlayOnlyOnce
        /// the animation then stops on its last frame.
        /// </summary>
        public bool UpdateAnimation(float DeltaTime)
        {
            if (!this.IsAnimating)
            {
                return false;
            }
            bool passComplete = false;
            this.FrameTimer -= DeltaTime;
            while (this.FrameTimer <= 0f && this.IsAnimating)
            {
                this.FrameTimer += this.GetFrameTime();
                if (this.Frame + 1 >= this.Frames)
                {
                    passComplete = true;
                    if (this.PlayOnlyOnce)
                    {
                        this.IsAnimating = false;
                        break;
                    }
                    this.Frame = 0;
                }
                else
                {
                    this.Frame++;
                }
                if (this.GetFrameTime() <= 0f)
                {
                    break;
                }
            }
            this.SetFrameRect();
            return passComplete;
        }
        public void ForceSTopAndResetToFrameZero()
        {
            this.IsAnimating = false;
            this.Frame = 0;
            this.FrameTimer = this.GetFrameTime();
            this.SetFrameRect();
        }
        private float GetFrameTime()
        {
            return this.MinFrameTime + (float)this.rnd.NextDouble() * (this.MaxFrameTime - this.MinFrameTime);
        }
        /// <summary>
        /// Puts DrawRect back on the current frame's rectangle.
        /// </summary>
        public void SetAnimationDrawRectangle()
        {
            this.SetFrameRect();
        }
        private void SetFrameRect()
        {
            int column = this.Frame;
            int row = 0;
            if (this.FramesPerRow > 0)
            {
                column = this.Frame % this.FramesPerRow;
                row = this.Frame / this.FramesPerRow;
            }
            this.DrawRect = new Rectangle(this.FirstFrame.X + column * (this.FirstFrame.Width + 1), this.FirstFrame.Y + row * (this.FirstFrame.Height + 1), this.FirstFrame.Width, this.FirstFrame.Height);
        }
    }
}
