/*
 * Plays the game's background music through the MonoGame MediaPlayer, keeps one cached Song per
 * title, and fades the volume in or out over a given number of seconds. Callers choose a title
 * with playsong. It loads the matching asset the first time it is used, and it skips the request
 * when that title is already current unless restart is set. BeginFadeIn and BeginFadeOut only set
 * shared state: the flags, fadetime and the saved volume. UpdateMusic must then be called every
 * frame to move the volume, and at the end of a fade-out it starts the queued title. LoadSongs has
 * to run before any playsong call, because it creates the cache array.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using DesertIslandFishing.Post_Data;
using PixelCharacter;

namespace DesertIslandFishing.Audio
{
    static class MusicManager
    {
        /// <summary>
        /// True while UpdateMusic is lowering the volume; cleared when the volume reaches zero or
        /// when playsong switches to another title.
        /// </summary>
        static bool FadeOut=false;
        /// <summary>
        /// Title that UpdateMusic starts once a fade-out ends; None means nothing follows the fade.
        /// </summary>
        static SongTitle SongToPlayNextAfterFade;
        /// <summary>
        /// Last Song chosen by playsong; it is static and not reset, so a title that matches none
        /// of playsong's branches plays this previous Song again.
        /// </summary>
        static Song song = null;
        /// <summary>
        /// Seconds shared by both fades: it counts down to zero during a fade-in, but stays
        /// constant during a fade-out, where it sets the length of the ramp.
        /// </summary>
        static float fadetime = 0;
        /// <summary>
        /// MediaPlayer volume captured by BeginFadeOut; the fade-out step is scaled from it, and
        /// playsong restores it when a new title cancels a fade.
        /// </summary>
        static float OriginalVolume;
        /// <summary>
        /// Title last accepted by playsong, used to skip repeated requests; it is reset to None
        /// after a fade-out so the queued title is not skipped.
        /// </summary>
        internal static SongTitle CurrentlyPlayingSong = SongTitle.None;
        static bool CustomSoundtrack = false;//this wont change during game session
        /// <summary>
        /// True while UpdateMusic raises the volume from 0 toward MusicVol.
        /// </summary>
        internal static bool FadeIn = false;
        /// <summary>
        /// Full length of the current fade-in, the divisor that turns the remaining fadetime into a
        /// volume fraction.
        /// </summary>
        static float OriginalFadeInTime=0;
        /// <summary>
        /// Cache indexed by the integer value of SongTitle; it has 13 slots, so every title used as
        /// an index must be below 13.
        /// </summary>
        static Song[] LoadedSongs;
        static int checkCounter = 0;
        /// <summary>
        /// Target music volume; fades end at it, and playsong sets it before playing.
        /// </summary>
        internal static float MusicVol = 1;

        /// <summary>
        /// Integer value of the last random fishing track, passed to the playlist so it can pick
        /// the next one; -1 before any track has played.
        /// </summary>
        static int LastFishingMusicPlayed = -1;
        


        internal static bool resumedInterruptedCustomMusic = false;
        /// <summary>
        /// should be called once before game begins
        /// </summary>
        internal static void LoadSongs()
        {
            // The null check makes repeated calls do nothing: the array and the three preloaded
            // Songs are created once. Without this call, playsong indexes a null array and throws.
            if (LoadedSongs == null)
            {
                LoadedSongs = new Song[13];
                LoadedSongs[(int)SongTitle.Intro] = Game1.MusicMngr.Load<Song>("Music/Intro");
                LoadedSongs[(int)SongTitle.Track01] = Game1.MusicMngr.Load<Song>("Music/Track01");
                LoadedSongs[(int)SongTitle.Track02] = Game1.MusicMngr.Load<Song>("Music/Track02");
            }
        }




        /// <summary>
        /// Returns without change while a custom soundtrack plays. Otherwise a new title, or
        /// restart, stops the current track, records the title, and cancels any fade-out by
        /// restoring OriginalVolume; the same title without restart leaves the music as it is. The
        /// chosen Song is loaded into LoadedSongs on first use and reused after that, the
        /// achievement check runs, and MediaPlayer starts it with the requested looping.
        /// </summary>
        public static void playsong(SongTitle SongToPlay, Player player, ref ContentManager MusicMngr, bool restart, bool IsLooping = true)
        {
            if (IsCustomSoundtrackPlaying)
                return;

            bool acceptplay = false;
            if ((CurrentlyPlayingSong != SongToPlay)||restart)//dont restart music that is already playing
            {
                MediaPlayer.Stop();
                acceptplay = true;
                CurrentlyPlayingSong = SongToPlay;
                if (FadeOut)
                {
                    FadeOut = false;
                    fadetime = 0;
                    MediaPlayer.Volume = OriginalVolume;
                }
                
            }


            if (acceptplay)
            {
                MediaPlayer.Stop();    
                MediaPlayer.IsRepeating = IsLooping;

                // RandomFishingMusic stays recorded as the current title while a concrete track is
                // picked, so a later RandomFishingMusic request without restart keeps the track
                // that is already playing.
                if (SongToPlay == SongTitle.RandomFishingMusic)//this is special PlayList
                {
                    CurrentlyPlayingSong = SongToPlay;
                    SongToPlay= DesertIslandFishing.PlayerDir.StoredPlayList.GetNextRandomSong((SongTitle)LastFishingMusicPlayed);
                    LastFishingMusicPlayed = (int)SongToPlay;
                    FadeOut = false;
                }


                // This sets full volume even right after BeginFadeIn has set 0; the fade-in takes
                // over on the next UpdateMusic call.
                MediaPlayer.Volume = MusicVol;
                if (SongToPlay == SongTitle.ETTheme)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/ETerraTheme");
                    }
                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (((int)SongToPlay == 0))
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/Track01");
                    }
                    song = LoadedSongs[(int)SongToPlay];
                }
                else if ((int)SongToPlay == 1)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/Track02");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (SongToPlay == SongTitle.CompactDisc_feast)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/CompactDisc_SF_Dom");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (SongToPlay == SongTitle.PinkRecord_Inhaler)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/SecondChance");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (SongToPlay == SongTitle.VinylRecord_SurfFeast)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/SurfFeast");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (SongToPlay == SongTitle.RainbowRecord_Collide)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/Collide");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (SongToPlay == SongTitle.HPPTrack)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/HPP32k128");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (SongToPlay == SongTitle.CasseteTape_NWFOF)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/NWFOF");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (SongToPlay == SongTitle.Intro)
                {
                    DesertIslandFishing.FishingGameMode.GameOver.SkipMusicRestart = false;
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/Intro");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (SongToPlay == SongTitle.Track03)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/Track03");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                else if (SongToPlay == SongTitle.aquaworld)
                {
                    if (LoadedSongs[(int)SongToPlay] == null)
                    {
                        LoadedSongs[(int)SongToPlay] = MusicMngr.Load<Song>("Music/aquaworld");
                    }

                    song = LoadedSongs[(int)SongToPlay];
                }
                // song stays null only until some title has matched a branch; the achievement
                // check runs before each playback started here.
                if (song != null)
                {
                    player.playerachievements.CheckAchievementsOnPlaySong(player);
                    MediaPlayer.Stop();
                    MediaPlayer.IsRepeating = IsLooping;
                    MediaPlayer.Play(song);
                }

            }
        }
        internal static void StopSong()
        {
            MediaPlayer.Stop();
        }
        /// <summary>
        /// Reports false whenever the CustomSoundtrack field is set, whatever the MediaPlayer
        /// state.
        /// </summary>
        internal static bool IsSongPlaying()
        {
            if (CustomSoundtrack)
            {
                return false;
            }
            return (MediaPlayer.State == MediaState.Playing);
        }
        /// <summary>
        /// Only records the fade: it cancels a fade-in, saves the current volume as the starting
        /// point, and queues nextsongtoplay. Nothing changes until UpdateMusic runs.
        /// </summary>
        public static void BeginFadeOut(float FadeOutTime, SongTitle nextsongtoplay)
        {
            if (!CustomSoundtrack)
            {
                MusicManager.FadeIn = false;
                MusicManager.FadeOut = true;
                MusicManager.fadetime = FadeOutTime;
                OriginalVolume = MediaPlayer.Volume;
                MusicManager.SongToPlayNextAfterFade = nextsongtoplay;
            }
        }
        /// <summary>
        /// Calls playsong with restart set, which also cancels any fade-out in progress, so the
        /// title starts over from silence.
        /// </summary>
        public static void BeginFadeIn(float FadeInTime, SongTitle PlayThisSongNow, Player player)
        {
            if (!CustomSoundtrack)//Fade in should only happen for title and inbetweentomap screen. it doesnt need to happen on the custome song screen.
            {
                OriginalFadeInTime = FadeInTime;
                FadeIn = true;
                fadetime = FadeInTime;
                MediaPlayer.Volume = 0f;
                playsong(PlayThisSongNow, player, ref Game1.MusicMngr, true);
            }
        }




        /// <summary>
        /// Must run once per frame with the elapsed seconds; it does nothing while the
        /// CustomSoundtrack field is set.
        /// </summary>
        public static void UpdateMusic(float DeltaTime, ref ContentManager MusicMngr, Player player)
        {
            if (!CustomSoundtrack)
            {
                if (FadeIn)
                {
                    fadetime -= DeltaTime;
                    if (fadetime <= 0)
                    {
                        MediaPlayer.Volume = MusicVol;
                        FadeIn = false;
                    }
                    else
                    {
                        // Volume rises linearly. With OriginalFadeInTime 2 and 1.5 seconds left, 1
                        // - 1.5/2 = 0.25, so the volume is a quarter of MusicVol.
                        MediaPlayer.Volume =MusicVol* (1 - (fadetime / OriginalFadeInTime));
                    }
                }


                if (FadeOut)
                {
                    float delta = 0;
                    // A zero length ends the fade on this update, because a step of 1 takes any
                    // MediaPlayer volume to 0.
                    if (fadetime == 0)
                    {
                        delta = 1;
                    }
                    else
                    {
                        // fadetime stays fixed here, so every step is the same size and the ramp
                        // lasts fadetime seconds. Example: from 0.8 over 2 seconds at 0.016 s per
                        // frame, each step is 0.0064, and zero is reached after 125 frames.
                        delta = OriginalVolume * DeltaTime * (1 / fadetime);
                    }
                    float smallerfloat =MathHelper.Max(MediaPlayer.Volume - delta, 0);
                    MediaPlayer.Volume = smallerfloat;
                    // Clearing CurrentlyPlayingSong first makes the following playsong call accept
                    // the queued title even if it equals the one just faded. The volume is
                    // restored to MusicVol before that title plays.
                    if (smallerfloat == 0)
                    {
                        FadeOut = false;
                        CurrentlyPlayingSong = SongTitle.None;
                        MediaPlayer.Stop();
                        MediaPlayer.Volume = MusicVol;
                        if (SongToPlayNextAfterFade != SongTitle.None)
                        {
                            playsong(SongToPlayNextAfterFade, player, ref MusicMngr, true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The parameter shadows the static MusicVol field, so only the MediaPlayer's current
        /// volume changes here; the field that fades and playsong use is not updated. During a
        /// fade-out the change is skipped so the ramp is not interrupted.
        /// </summary>
        internal static void SetVolumeForOptions(float MusicVol)
        {
            if (!CustomSoundtrack)
            {
                if (!FadeOut)
                {
                    MediaPlayer.Volume = MusicVol;
                }
            }
        }
        /// <summary>
        /// Separate from the CustomSoundtrack field: playsong checks this property, while the fade
        /// and volume methods check the field.
        /// </summary>
        internal static bool IsCustomSoundtrackPlaying { get; private set; }

        public static bool CheckForCustomSoundTrack()
        {
            return IsCustomSoundtrackPlaying;
        }
    }
}
