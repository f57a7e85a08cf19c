namespace SEngine
{
    /// <summary>
    /// Portrait or landscape, taken from the screen resolution. A change is announced for one
    /// frame through RotationFlippedThisFrame, so layouts can reposition.
    /// </summary>
    public static class Orientation
    {
        public static bool IsLandscape = true;
        public static bool RotationFlippedThisFrame;
        private static bool FlipNextFrame;

        public static void SetRotationFlippedThisFrame(bool Flipped)
        {
            RotationFlippedThisFrame = Flipped;
        }
        public static void SetRotationToFlipNextFrame()
        {
            FlipNextFrame = true;
        }
        /// <summary>
        /// A change of orientation recomputes the screen ratios and flags the flip for the next
        /// frame.
        /// </summary>
        public static void SetLandscape(bool Landscape)
        {
            if (IsLandscape != Landscape)
            {
                IsLandscape = Landscape;
                Sengine.CalculateScreenRatios();
                SetRotationToFlipNextFrame();
            }
        }
        /// <summary>
        /// Called once a frame by Updates: a flip requested last frame becomes this frame's flip.
        /// </summary>
        public static void UpdateOrientation()
        {
            RotationFlippedThisFrame = FlipNextFrame;
            FlipNextFrame = false;
        }
    }
}
