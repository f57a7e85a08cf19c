/*
 * Builds the list of songs the music player offers and gives each song's display name and band.
 * GetSongList always starts with the four fishing tracks, then adds each collectable song caught
 * at least once and the advert-unlocked track, in a fixed order; the UnlockAllSongs flag replaces
 * all of this with every playable song. The name and band lookups read the localized string table,
 * upper-case it, and fall back to defaults for songs without their own entries.
 */
using System.Collections.Generic;
using DesertIslandFishing.Audio;
using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing.PalmPilot.MusicPlayer
{
    /// <summary>
    /// The songs the music player offers and their display names. The fishing tracks are always
    /// there; each record, tape or disc adds its song once it has been caught, and the micro games'
    /// themes come with their cartridges.
    /// </summary>
    static class SongList
    {
        public static List<SongTitle> GetSongList(Player player)
        {
            List<SongTitle> songs = new List<SongTitle>();
            if (FlagSettings.UnlockAllSongs)
            {
                // RedRecord has no track to play.
                for (int i = 0; i < (int)SongTitle.RandomFishingMusic; i++)
                    if ((SongTitle)i != SongTitle.RedRecord)
                        songs.Add((SongTitle)i);
                return songs;
            }
            // These four are present in every list, whatever has been caught.
            songs.Add(SongTitle.Track01);
            songs.Add(SongTitle.Track02);
            songs.Add(SongTitle.Track03);
            songs.Add(SongTitle.Intro);

            AddIfCaught(songs, player, GameFlags.Music_CasstteTape_NWFOF, SongTitle.CasseteTape_NWFOF);
            AddIfCaught(songs, player, GameFlags.Music_VinylRecord_SurfFeast, SongTitle.VinylRecord_SurfFeast);
            AddIfCaught(songs, player, GameFlags.Music_RainbowRecord_Collide, SongTitle.RainbowRecord_Collide);
            AddIfCaught(songs, player, GameFlags.Music_PinkRecord_Inhaler, SongTitle.PinkRecord_Inhaler);
            AddIfCaught(songs, player, GameFlags.Music_CompactDisc_feast, SongTitle.CompactDisc_feast);
            // Game cartridges double as song unlocks: catching one adds its theme.
            AddIfCaught(songs, player, GameFlags.Game_ET, SongTitle.ETTheme);
            AddIfCaught(songs, player, GameFlags.Game_AquaLand, SongTitle.aquaworld);

            // This song is tied to the advert having been seen, not to a catch.
            if (player.stats.HasThisAdvertBeenSeen(FakeAdvertType.HiraganaPixelParty))
                songs.Add(SongTitle.HPPTrack);

            return songs;
        }

        static void AddIfCaught(List<SongTitle> songs, Player player, int CollectionIndex, SongTitle song)
        {
            // CollectionIndex is a GameFlags index into the player's collection entries.
            if (player.collection.collectionentries[CollectionIndex].HasBeenCaughtAtLeastOnce())
                songs.Add(song);
        }

        /// <summary>
        /// Songs without a name of their own in the string table show their title.
        /// </summary>
        public static string GetSongTitleToString(SongTitle songtitle)
        {
            switch (songtitle)
            {
                case SongTitle.Track01: return Text(StringID.SongnameFish01);
                case SongTitle.Track02: return Text(StringID.SomngNameFish02);
                case SongTitle.Track03: return Text(StringID.SomngNameFish03);
                case SongTitle.CompactDisc_feast: return Text(StringID.SongNameCD);
                case SongTitle.PinkRecord_Inhaler: return Text(StringID.SongNameInhaler);
                case SongTitle.VinylRecord_SurfFeast: return Text(StringID.Song_SurfFeast);
                case SongTitle.RainbowRecord_Collide: return Text(StringID.SongNameCollide);
                case SongTitle.HPPTrack: return Text(StringID.Song_HPP);
                case SongTitle.CasseteTape_NWFOF: return Text(StringID.Song_NWFOF);
                case SongTitle.None: return Text(StringID.NoSong);
            }
            // Unlisted songs show their enum name upper-cased: ETTheme shows as "ETTHEME",
            // aquaworld as "AQUAWORLD".
            return songtitle.ToString().ToUpper();
        }

        /// <summary>
        /// The band of a song, for the now-playing display.
        /// </summary>
        internal static string GetSongArtistToString(SongTitle songtitle)
        {
            switch (songtitle)
            {
                case SongTitle.PinkRecord_Inhaler: return Text(StringID.BandNameInhaler);
                case SongTitle.VinylRecord_SurfFeast: return Text(StringID.BandNameSurfFeast);
                case SongTitle.CompactDisc_feast: return Text(StringID.BandNameSludgefeast);
                case SongTitle.HPPTrack: return Text(StringID.BandNameHiraganaPixelParty);
                case SongTitle.CasseteTape_NWFOF: return Text(StringID.Band_NWFOF);
                case SongTitle.Track01:
                case SongTitle.Track02:
                case SongTitle.Track03:
                case SongTitle.Intro:
                case SongTitle.ETTheme:
                case SongTitle.aquaworld:
                case SongTitle.RandomFishingMusic:
                    // The fishing tracks and both game themes share one band name.
                    return Text(StringID.BandNameJames);
            }
            // Any song not listed above, such as RedRecord or None, shows the no-artist text.
            return Text(StringID.NoArtist);
        }

        static string Text(StringID id)
        {
            return SEngine.Localization.Localization.GetText((int)id).ToUpper();
        }
    }
}
