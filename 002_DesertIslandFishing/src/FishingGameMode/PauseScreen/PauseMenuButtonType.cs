namespace DesertIslandFishing.FishingGameMode.PauseScreen
{
    /// <summary>
    /// Pause menu buttons.
    /// </summary>
    public enum PauseMenuButtonType
    {
        Resume,
        Quit
    }
}
