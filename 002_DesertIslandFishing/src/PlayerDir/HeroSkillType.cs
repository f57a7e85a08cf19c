namespace DesertIslandFishing.PlayerDir
{
    /// <summary>
    /// A hero skill that level-up points are spent on: the three per-hero skills (0 to 2, one
    /// level-up bar each), Count (no skill), then Level, the master level.
    /// </summary>
    public enum HeroSkillType
    {
        Accuracy,
        Skill,
        Strength,
        Count,
        Level
    }
}
