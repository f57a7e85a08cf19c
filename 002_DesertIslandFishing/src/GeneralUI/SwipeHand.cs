/*
 * Animates a hand sprite that hints at a swipe: it fades in, slides 200 units along one axis and
 * fades out, then repeats. The constructor maps the direction to an axis and a sign.
 * UpdateSwipeHand runs this cycle each frame and stores the offset that DrawSwipeHand adds to the
 * caller's position.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.GeneralUI
{
    class SwipeHand
        :GameObject
    {
        float VerticalMultiplier;
        float HorizontalMultipler;
        LerpHandler_Float lerper;
        Direction direction;
        Vector2 LerpPffset;
        public SwipeHand(Direction _direction)
        {
            this.direction = _direction;
            DrawRect = new Rectangle(0, 16, 15, 25);
            lerper = new LerpHandler_Float();
            // Only one multiplier is non-zero, so the lerp value moves the hand along a single
            // axis. For Left, a value of 50 gives an offset of (-50, 0).
            switch (direction)
            {
                case Direction.Down:
                    VerticalMultiplier = 1;
                    HorizontalMultipler = 0;
                    break;
                case Direction.Left:
                    VerticalMultiplier = 0;
                    HorizontalMultipler = -1f;
                    break;
                case Direction.Right:
                    VerticalMultiplier = 0;
                    HorizontalMultipler = 1f;
                    break;
                case Direction.Up:
                    VerticalMultiplier = -1;
                    HorizontalMultipler = 0;
                    break;
            }
            scale = 5f;
            DoLerp();
        }
        void DoLerp()
        {
            lerper.SetLerp(true, -100, 100, 2f, true);
            SetAlpha(false, 0.2f, 0f, 1f);
        }
        public void UpdateSwipeHand(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            // The slide advances only while the hand is fully visible and staying so. Reaching the
            // slide's target starts the fade-out, and once the hand is fully faded out the slide
            // restarts from -100 and the hand fades back in.
            if (this.fAlpha == 1 && this.fTargetAlpha == 1)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                if (lerper.Value == lerper.TargetValue)
                {
                    SetAlpha(false, 0.2f, 1f, 0);
                }
            }
            if (this.fAlpha == 0 && this.fTargetAlpha == 0)
            {

                DoLerp();
            }
            LerpPffset = new Vector2(lerper.Value * HorizontalMultipler, lerper.Value * VerticalMultiplier);
        }
        public void DrawSwipeHand(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, LerpPffset + Offset);
        }
    }
}
