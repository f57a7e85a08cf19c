/*
 * Keeps which of 13 songs are in the player's playlist and picks the next song at random from the
 * enabled ones. The flags live in a static array shared by all instances. The constructor and
 * LoadPlayList each replace that array for every reader, and GetNextRandomSong can be called
 * without an instance.
 */
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.PlayerDir.HeroData;

namespace DesertIslandFishing.PlayerDir
{
    class StoredPlayList
    {
       static internal bool[] SongsInPlayList;

        public StoredPlayList()
        {
            // Three songs start enabled, and the rest default to false.
            SongsInPlayList = new bool[13];

            SongsInPlayList[(int)Audio.SongTitle.PixonaPicnic] = true;
            SongsInPlayList[(int)Audio.SongTitle.TheBeachCalls] = true;
            SongsInPlayList[(int)Audio.SongTitle.TheFishermen] = true;

        }

        /// <summary>
        /// SongInt must be below 13, the array length.
        /// </summary>
        internal void SetSong(int SongInt, bool IsINPlayList)
        {
            SongsInPlayList[SongInt] = IsINPlayList;
        }

        internal void SavePlayList(SEngine.Writer writer)
        {
            writer.WriteInt("p", SongsInPlayList.Length);
            for(int i = 0; i < SongsInPlayList.Length; i ++)
            {
                writer.WriteBool("p", SongsInPlayList[i]);
            }
        }

        /// <summary>
        /// With two or more enabled songs, it draws a position k below that count and walks the
        /// enabled entries, counting k down. The entry where the count reaches -1 is the k-th
        /// enabled song: with enabled slots 0, 3 and 5 and k = 1, it gives slot 3. It draws again
        /// until the song differs from LastSongPlayed.
        /// </summary>
        static internal Audio.SongTitle GetNextRandomSong(Audio.SongTitle LastSongPlayed)
        {
            int total = 0;

            for(int i = 0; i < SongsInPlayList.Length; i ++)
            {
                if(SongsInPlayList[i] == true)
                {
                    total++;
                }
            }

            if(total > 1)
            {
                int index = Game1.Rnd.Next(0, total);

                Audio.SongTitle Title = LastSongPlayed;

                while(Title == LastSongPlayed)
                {
                    for (int i = 0; i < SongsInPlayList.Length; i++)
                    {
                        if (SongsInPlayList[i] == true)
                        {
                            index--;
                            if (index == -1)
                            {
                                Title = (Audio.SongTitle)i;
                               
                            }
                        }

                    }
                    index = Game1.Rnd.Next(0, total);
                }

                return Title;
            }

            // A single enabled song is returned even if it just played.
            if (total == 1)
            {
                for (int i = 0; i < SongsInPlayList.Length; i++)
                {
                    if (SongsInPlayList[i] == true)
                    {
                        return (Audio.SongTitle)i;
                    }

                }
            }

            /* else, just play the first 2 songs */
            return (Audio.SongTitle)Game1.Rnd.Next(0,2);
            



        }

        internal void LoadPlayList(SEngine.Reader reader)
        {
            // Loading starts from all false, so songs past the stored count stay out of the
            // playlist.
            SongsInPlayList = new bool[13];

            int total = 0;
            reader.ReadInt("p", ref total);

            for (int i = 0; i < total; i ++)
            {
                reader.ReadBool("p", ref SongsInPlayList[i]);
            }
        }
    }
}
