namespace DesertIslandFishing
{
    /// <summary>
    /// Text ids of the line-at-max-length message; each is the StringID row of the same name.
    /// </summary>
    public enum LocalizationDataIndices
    {
        HerosUpgradeYourRod = StringID.HerosUpgradeYourRod,
        ToReachGreaterDepths = StringID.ToReachGreaterDepths
    }
}
