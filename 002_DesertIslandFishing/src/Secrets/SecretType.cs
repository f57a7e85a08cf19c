namespace DesertIslandFishing.Secrets
{
    /// <summary>
    /// Secret scene a bonus catch leads to; Nothing means none.
    /// </summary>
    public enum SecretType
    {
        Nothing,
        RateOurGameSurvey,
        BlueSCreenOfDooooom,
        PictureOfAldeZo
    }
}
