namespace DesertIslandFishing.HeroSelection.HeroInfo
{
    /// <summary>
    /// Area of the hero screen the controller is in.
    /// </summary>
    public enum CurrentHeroScreenSelected
    {
        TopRow,
        HeroLvlArea,
        Messages
    }
}
