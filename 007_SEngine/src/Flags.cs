namespace SEngine
{
    /// <summary>
    /// Platform and layout switches read across the engine.
    /// </summary>
    public static class Flags
    {
        /// <summary>
        /// The game is built for Android; the desktop window stands in for the device.
        /// </summary>
        public static PlatformName ActivePlatform = PlatformName.Android;
        /// <summary>
        /// Text line spacing in landscape grows with the sprite height (ScreenRatioUpwardsMultiplier).
        /// </summary>
        public static bool UseTextRatioMultiplier = true;
        /// <summary>
        /// True when the platform's natural orientation is landscape.
        /// </summary>
        public static bool PlatformIsLandscape = true;

        public static bool PlatformIsAndroid
        {
            get { return ActivePlatform == PlatformName.Android; }
        }
        public static bool PlatformIsIOS
        {
            get { return ActivePlatform == PlatformName.IOS; }
        }
        public static PlatformName GetActivePlatform()
        {
            return ActivePlatform;
        }
        /// <summary>
        /// Sets the natural orientation and starts the reference screen in it.
        /// </summary>
        public static void SetPlatformOrientationForReferenceScreenRes(bool IsLandscape)
        {
            PlatformIsLandscape = IsLandscape;
            Orientation.SetLandscape(IsLandscape);
        }
    }
}
