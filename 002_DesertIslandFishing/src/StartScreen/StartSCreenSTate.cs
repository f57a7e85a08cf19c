namespace DesertIslandFishing.StartScreen
{
    /// <summary>
    /// Step of the start (logo) screen.
    /// </summary>
    public enum StartSCreenSTate
    {
        SHowingTeletype,
        PullingOut,
        FadeingAndZoominForExit
    }
}
