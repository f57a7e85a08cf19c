namespace DesertIslandFishing.HeroSelection.revisedHeroSelect
{
    /// <summary>
    /// How a hero shows on the hero selection wall.
    /// </summary>
    public enum HeroUnlockStatus
    {
        IsUnlocked,
        IsRevealed_butStillLocked,
        IsLocked,
        Locked,
        IsHidden
    }
}
