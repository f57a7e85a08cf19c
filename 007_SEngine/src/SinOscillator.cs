namespace SEngine
{
    public static class SinOscillator
    {
        /// <summary>
        /// Advances Timer by DeltaTime and returns the sine, -1 to 1, at Speed cycles a second.
        /// Timer is kept within one cycle.
        /// </summary>
        public static float OscillateWithSin(ref float Timer, float Speed, float DeltaTime)
        {
            Timer += DeltaTime * Speed;
            Timer %= 1f;
            return (float)System.Math.Sin(Timer * System.Math.PI * 2.0);
        }
    }
}
