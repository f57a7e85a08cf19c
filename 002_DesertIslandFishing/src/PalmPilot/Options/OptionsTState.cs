namespace DesertIslandFishing.PalmPilot.Options
{
    /// <summary>
    /// Options page; option button i opens the value i + 1 (OptionsManager).
    /// </summary>
    public enum OptionsTState
    {
        Home,
        Language,
        Volume,
        Cerdits,
        EmailUs,
        Debug,
        CloudSave
    }
}
