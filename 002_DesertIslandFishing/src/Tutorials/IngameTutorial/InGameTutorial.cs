namespace DesertIslandFishing.Tutorials.IngameTutorial
{
    /// <summary>
    /// Hints shown during the fishing game.
    /// </summary>
    public enum InGameTutorial
    {
        TapWhenHookAlligns,
        DontForgetToTradeInASet
    }
}
