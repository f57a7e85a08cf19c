/*
 * Fits a string into a fixed width for display. The constructor measures it once. If it is too
 * wide, UpdateStringScroller steps a small state machine on a shared timer, moving StartIndex
 * along and rebuilding the visible slice with BuildVisible. After each update, callers draw
 * GetString with FAlpha as its opacity.
 */
namespace SEngine.Text
{
    /// <summary>
    /// Shows a string that may be too wide for MaxWidth (font pixels): a string that fits is shown
    /// whole. Otherwise the visible part waits PauseAtStart seconds, scrolls on by Speed letters a
    /// second (cut text ends with Ending), waits PauseAtEnd seconds at the end, fades out
    /// (FAlpha 1 to 0), jumps back to the start and fades in again.
    /// </summary>
    public class StringScroller
    {
        private enum State { PauseAtStart, Scrolling, PauseAtEnd, FadeOut, FadeIn }

        public float FAlpha = 1f;

        private float MaxWidth;
        private string Text;
        private SpringFont Font;
        private float Speed, PauseAtStart, FadeOutTime, FadeInTime, PauseAtEnd;
        private string Ending;
        /// <summary>
        /// Set once at construction; when true, updates do nothing and the whole text stays
        /// visible.
        /// </summary>
        private bool Fits;
        private State state = State.PauseAtStart;
        /// <summary>
        /// Seconds spent in the current state, reset to 0 on each state change. While scrolling it
        /// carries leftover time between letters.
        /// </summary>
        private float timer;
        private int StartIndex;
        private string Visible;

        public StringScroller(float _MaxWidth, string _Text, SpringFont _Font, float _Speed = 1f, float _PauseAtStart = 1f, float _FadeOutTime = 0.2f,
            float _FadeInTime = 0.2f, float _PauseAtEnd = 0f, string _Ending = "")
        {
            MaxWidth = _MaxWidth;
            Text = _Text;
            Font = _Font;
            Speed = _Speed;
            PauseAtStart = _PauseAtStart;
            FadeOutTime = _FadeOutTime;
            FadeInTime = _FadeInTime;
            PauseAtEnd = _PauseAtEnd;
            Ending = _Ending;
            Fits = SpringFontUtil.MeasureString(Text, Font).X <= MaxWidth;
            Visible = Fits ? Text : BuildVisible();
        }

        public string GetString()
        {
            return Visible;
        }

        public void UpdateStringScroller(float DeltaTime)
        {
            if (Fits)
            {
                return;
            }
            timer += DeltaTime;
            switch (state)
            {
                case State.PauseAtStart:
                    Next(PauseAtStart, State.Scrolling);
                    break;
                case State.Scrolling:
                    // Each letter costs 1/Speed seconds and leftover time carries over. At Speed
                    // 4, a 0.6 second frame moves two letters and keeps 0.1. Speed 0 makes the
                    // cost infinite, so nothing moves.
                    while (timer >= 1f / Speed && state == State.Scrolling)
                    {
                        timer -= 1f / Speed;
                        StartIndex++;
                        Visible = BuildVisible();
                        // Scrolling ends once the rest of the text from StartIndex fits, so the
                        // last view is the text's tail without Ending.
                        if (SpringFontUtil.MeasureString(Text.Substring(StartIndex), Font).X <= MaxWidth)
                        {
                            state = State.PauseAtEnd;
                            timer = 0f;
                        }
                    }
                    break;
                case State.PauseAtEnd:
                    Next(PauseAtEnd, State.FadeOut);
                    break;
                case State.FadeOut:
                    // Example: FadeOutTime 0.2 and timer 0.05 give alpha 0.75; a zero fade time
                    // gives 0 at once.
                    FAlpha = FadeOutTime > 0f ? System.Math.Max(0f, 1f - timer / FadeOutTime) : 0f;
                    if (Next(FadeOutTime, State.FadeIn))
                    {
                        // The jump back happens on the frame alpha reaches 0, so the reset is not
                        // seen.
                        StartIndex = 0;
                        Visible = BuildVisible();
                    }
                    break;
                case State.FadeIn:
                    FAlpha = FadeInTime > 0f ? System.Math.Min(1f, timer / FadeInTime) : 1f;
                    if (Next(FadeInTime, State.PauseAtStart))
                    {
                        // Pins alpha to exactly 1 for the pauses and the scrolling.
                        FAlpha = 1f;
                    }
                    break;
            }
        }

        /// <summary>
        /// Moves to the next state once timer reaches duration and drops any overshoot. So a state
        /// change uses up the whole frame and the next state starts from zero.
        /// </summary>
        private bool Next(float duration, State next)
        {
            if (timer < duration)
            {
                return false;
            }
            timer = 0f;
            state = next;
            return true;
        }

        /// <summary>The longest run from StartIndex that fits, with Ending when text is cut off.</summary>
        private string BuildVisible()
        {
            string rest = Text.Substring(StartIndex);
            if (SpringFontUtil.MeasureString(rest, Font).X <= MaxWidth)
            {
                return rest;
            }
            // This is the room left for letters once Ending is reserved. The run is cut one letter
            // at a time until it fits, down to just Ending if none fits.
            float room = MaxWidth - SpringFontUtil.MeasureString(Ending, Font).X;
            int length = rest.Length;
            while (length > 0 && SpringFontUtil.MeasureString(rest.Substring(0, length), Font).X > room)
            {
                length--;
            }
            return rest.Substring(0, length) + Ending;
        }
    }
}
