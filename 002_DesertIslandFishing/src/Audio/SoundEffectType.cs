namespace DesertIslandFishing.Audio
{
    /// <summary>
    /// One value per loaded sound effect. Wave1 to Wave13 come first (the ocean ambience picks
    /// 0 to 12 at random); the fly wheel clicks pick from AAADrum1 up to, not including,
    /// AAADrum5, which spans Reel00 to Reel03.
    /// </summary>
    public enum SoundEffectType
    {
        Wave1,
        Wave2,
        Wave3,
        Wave4,
        Wave5,
        Wave6,
        Wave7,
        Wave8,
        Wave9,
        Wave10,
        Wave11,
        Wave12,
        Wave13,
        Menu_Splash,
        MorseShort,
        MorseLong,
        LineBreak,
        Reel00,
        Reel01,
        Reel02,
        Reel03,
        Swoosh,
        CastSwoosh,
        TensionAlarm,
        MessageOpen,
        MessageNew,
        HookSmash,
        HookOK,
        HookPerfect,
        fishescape,
        CatchFish,
        Thrust,
        ETDie,
        ETJump,
        ETprojectile,
        AAADrum1 = Reel00,
        AAADrum5 = Reel03 + 1
    }
}
