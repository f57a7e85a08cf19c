namespace SEngine.Buttons
{
    /// <summary>
    /// Turns held menu directions into presses: one on the first frame, then, while the same
    /// direction stays held, one after FirstDelay and then one every RepeatDelay.
    /// </summary>
    public class ButtonRepeater
    {
        private const float FirstDelay = 0.4f;
        private const float RepeatDelay = 0.1f;

        private DirectionPressed held = DirectionPressed.None;
        private float timer;

        /// <summary>
        /// Returns true on a press and then sets Direction; otherwise Direction is left as it
        /// was. When several are held, Down wins over Up, Up over Left, Left over Right.
        /// </summary>
        public bool UpdateMenuRepeats(float DeltaTime, ref DirectionPressed Direction, bool DownHeld, bool UpHeld, bool LeftHeld, bool RightHeld)
        {
            DirectionPressed now = DownHeld ? DirectionPressed.Down : UpHeld ? DirectionPressed.Up : LeftHeld ? DirectionPressed.Left : RightHeld ? DirectionPressed.Right : DirectionPressed.None;
            bool pressed = false;
            if (now == DirectionPressed.None)
            {
                held = now;
                return false;
            }
            if (now != held)
            {
                held = now;
                timer = FirstDelay;
                pressed = true;
            }
            else
            {
                timer -= DeltaTime;
                if (timer <= 0f)
                {
                    timer += RepeatDelay;
                    pressed = true;
                }
            }
            if (pressed)
            {
                Direction = now;
            }
            return pressed;
        }
    }
}
