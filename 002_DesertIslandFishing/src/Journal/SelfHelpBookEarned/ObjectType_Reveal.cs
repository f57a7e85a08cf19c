namespace DesertIslandFishing.Journal.SelfHelpBookEarned
{
    /// <summary>
    /// Kind of the pending gift revealed by the give-item screen.
    /// </summary>
    public enum ObjectType_Reveal
    {
        Catch,
        Book,
        Gold,
        Bait,
        Hero,
        LevelUpReward
    }
}
