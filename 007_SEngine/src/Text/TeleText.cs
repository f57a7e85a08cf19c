using System.Text;

namespace SEngine.Text
{
    /// <summary>
    /// One typewriter line: a letter is added every TextRate seconds; after the last letter the
    /// line waits PauseAtEnd seconds before reporting itself complete. builder carries the flashing
    /// cursor when ShowCursorAtEnd is set; builderNoCursor never does.
    /// </summary>
    public class TeleText
    {
        private const char Cursor = '_';
        private const float CursorFlashTime = 0.4f;

        public string TargetString;
        public StringBuilder builder = new StringBuilder();
        public StringBuilder builderNoCursor = new StringBuilder();
        public bool ShowCursorAtEnd;
        public bool LineComplete;

        private float TextRate;
        private float PauseAtEnd;
        private float timer;
        private float cursorTimer;
        private bool cursorVisible;

        public TeleText(string targetString, float textRate, float pauseAtEnd, bool showCursorAtEnd)
        {
            TargetString = targetString;
            TextRate = textRate;
            PauseAtEnd = pauseAtEnd;
            ShowCursorAtEnd = showCursorAtEnd;
        }

        /// <summary>
        /// Returns true once the whole line is shown and the end pause has passed.
        /// </summary>
        public bool UpdateTeleText(float DeltaTime)
        {
            if (LineComplete)
            {
                return true;
            }
            timer += DeltaTime;
            while (builderNoCursor.Length < TargetString.Length && timer >= TextRate)
            {
                timer -= TextRate;
                builderNoCursor.Append(TargetString[builderNoCursor.Length]);
            }
            if (builderNoCursor.Length == TargetString.Length && timer >= PauseAtEnd)
            {
                LineComplete = true;
            }
            RebuildWithCursor();
            return LineComplete;
        }

        public void SetLineComplete()
        {
            builderNoCursor.Clear();
            builderNoCursor.Append(TargetString);
            LineComplete = true;
            RebuildWithCursor();
        }

        public void UpdateFlashingCursor(float DeltaTime)
        {
            cursorTimer += DeltaTime;
            if (cursorTimer >= CursorFlashTime)
            {
                cursorTimer -= CursorFlashTime;
                cursorVisible = !cursorVisible;
                RebuildWithCursor();
            }
        }

        private void RebuildWithCursor()
        {
            builder.Clear();
            builder.Append(builderNoCursor);
            if (ShowCursorAtEnd && LineComplete && cursorVisible)
            {
                builder.Append(Cursor);
            }
        }
    }
}
