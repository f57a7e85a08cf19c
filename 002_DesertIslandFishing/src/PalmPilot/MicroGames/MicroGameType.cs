namespace DesertIslandFishing.PalmPilot.MicroGames
{
    /// <summary>
    /// Micro game open in the palm pilot games app.
    /// </summary>
    public enum MicroGameType
    {
        MenuSetUp,
        Menu,
        ETSetUp,
        ET,
        ClickSetUp,
        ClickGame,
        AquaWorldSetUp,
        AquaWorld,
        LastVikings,
        CampaignClicker,
        HiraganaPixelParty,
        TinyDiceDungeon
    }
}
