/*
 * Ends a game session by clearing GameFlags.IsInGame and, when asked, starts a 0.2 music fade-out
 * toward SongTitle.None.
 */
using DesertIslandFishing.Audio;

namespace DesertIslandFishing.FishingGameMode
{
    class GameOver
    {
        internal static bool SkipMusicRestart = false;

        internal static void SetGameOver(bool FadeOutMusic)
        {
            GameFlags.IsInGame = false;

            if (FadeOutMusic)
            {
                MusicManager.BeginFadeOut(0.2f, SongTitle.None);
            }
        }
    }
}
