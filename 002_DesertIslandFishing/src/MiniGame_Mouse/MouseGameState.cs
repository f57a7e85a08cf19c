namespace DesertIslandFishing.MiniGame_Mouse
{
    /// <summary>
    /// State of the click game.
    /// </summary>
    public enum MouseGameState
    {
        StartScreen,
        Playing,
        IsGameOver
    }
}
