namespace DesertIslandFishing.PlayerDir
{
    /// <summary>
    /// In-house adverts; the first eight index Stats.AdvertsSeen and InterstitialsPlayed.
    /// </summary>
    public enum FakeAdvertType
    {
        TheLastVikings,
        CampaignClicker,
        TinyDiceDungeon,
        HiraganaPixelParty,
        GhostAttack,
        KillFishZombies,
        SealMatch,
        KODryKombat,
        UglyAnimals,
        Nasa,
        Count
    }
}
