namespace DesertIslandFishing.Audio
{
    /// <summary>
    /// Songs by MusicManager slot (0 to 12; playsong treats 0 and 1 as Track01 and Track02). The play-
    /// list names PixonaPicnic, TheBeachCalls and TheFishermen are the three fishing tracks.
    /// </summary>
    public enum SongTitle
    {
        Track01,
        Track02,
        Track03,
        ETTheme,
        CompactDisc_feast,
        PinkRecord_Inhaler,
        VinylRecord_SurfFeast,
        RainbowRecord_Collide,
        HPPTrack,
        CasseteTape_NWFOF,
        RedRecord,
        Intro,
        aquaworld,
        RandomFishingMusic,
        None,
        PixonaPicnic = Track01,
        TheBeachCalls = Track02,
        TheFishermen = Track03
    }
}
