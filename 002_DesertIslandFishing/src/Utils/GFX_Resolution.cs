namespace DesertIslandFishing.Utils
{
    /// <summary>
    /// Window sizes offered on desktop.
    /// </summary>
    public enum GFX_Resolution
    {
        FullScreen,
        _800_600,
        _1024_768,
        _1280_1024,
        _1366_768,
        _1440_900,
        _1600_900,
        _1680_1050,
        _1920_1080
    }
}
