namespace DesertIslandFishing.PlayerDir.PB
{
    /// <summary>
    /// What a pack or reward gives.
    /// </summary>
    public enum Thing
    {
        Gold,
        Pearl,
        Fish,
        Bait,
        Hook,
        ROd,
        Hero,
        Pet,
        Accuracy,
        Skill,
        Strength
    }
}
