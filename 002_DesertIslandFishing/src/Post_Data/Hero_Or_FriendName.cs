namespace DesertIslandFishing.Post_Data
{
    /// <summary>
    /// The island heroes first (0 to 8, one per island; HeroContainer keeps nine slots indexed by this
    /// value), then the friends and special values. Saved as an int.
    /// </summary>
    public enum Hero_Or_FriendName
    {
        AlexSelkirk,
        ArcticGuy,
        Wizard,
        Teata,
        CoralPerson,
        VikingPerson,
        TreasureHunter,
        Eric,
        WinnerGuy,
        Count,
        None,
        Guy,
        JamesDeveloper,
        R_Adkerson,
        Total,
        // The player's own hero is the starting island's hero.
        Player = AlexSelkirk
    }
}
