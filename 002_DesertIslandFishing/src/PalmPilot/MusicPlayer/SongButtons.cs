/*
 * Builds a three-column table of the player's songs: a two-state image marking the playing song,
 * the song's display text and a checkbox for playlist membership. The constructor adds one row per
 * entry of songtitles in list order, then ticks checkboxes from StoredPlayList and marks the song
 * that MusicManager reports as playing. Row index i always stands for songtitles[i], so the list
 * and the table rows must stay aligned. Each update passes touch input to the table. A hit in
 * column 0 plays that song, and a hit in column 2 flips the checkbox and writes the change to the
 * player's playlist. SetPositionsOnRotate supplies the vertical offset that both update and draw
 * add to their offset.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Audio;
using DesertIslandFishing.PalmPilot.FreindDisplayManager;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.PlayerDir;
using TextJustification = Spring.UI.Cell.TextJustification;
using CellType = Spring.UI.Cell.CellType;

namespace DesertIslandFishing.PalmPilot.MusicPlayer
{
    class SongButtons
    {
        List<SongTitle> songtitles;
        DisplayContainer Table;
        Vector2 TopOffset;

        public SongButtons(Player player)
        {
            songtitles = SongList.GetSongList(player);

            TableColourData tcd = new TableColourData(new Vector3(0, 0, 0), new Vector3(0, 0, 0), Vector3.One, Vector3.One);
            Table = new DisplayContainer(900, tcd);
            Table.AddColoumn(-1, true);
            Table.AddColoumn(100, false);
            Table.AddColoumn(-1, true);

            // Image 0 is the state every row is reset to; image 1 marks the playing song.
            List<Rectangle> Toggles = new List<Rectangle>();
            Toggles.Add(new Rectangle(472, 0, 9, 9));
            Toggles.Add(new Rectangle(462, 0, 9, 9));

            
            for (int i = 0; i < songtitles.Count; i++)
            {
                List<CellInfo> cellinfo = new List<CellInfo>();
                cellinfo.Add(new CellInfo(Toggles, AssetContainer.SpriteSheet, TextJustification.Left, 3f, CellType.ToggleStateImage));
                cellinfo.Add(new CellInfo(SongList.GetSongTitleToString(songtitles[i]), TextJustification.Left));
                cellinfo.Add(new CellInfo(false, CellType.CheckBox));


                // The row key is the song's enum number as text, so a song with enum value 5 gets
                // the key "5".
                Table.AddRow_callAFterSettingUpColumns(cellinfo, (int)songtitles[i] + "", false, Game1.WHitePixelRect);
            }

            // StoredPlayList is indexed by the enum value, not by row, so row i looks up
            // (int)songtitles[i].
            for (int i = 0; i < songtitles.Count; i++)
            {
                if (StoredPlayList.SongsInPlayList[(int)songtitles[i]])
                {
                    Table.SetCheckBoxForThisColumn(i, 2, true);
                }
            }

            // The marker is set only when a song is both chosen and actually playing; a stopped
            // song leaves every row at image 0.
            if (MusicManager.CurrentlyPlayingSong !=  SongTitle.None && MusicManager.IsSongPlaying())
            {
                for (int i = 0; i < songtitles.Count; i++)
                {
                    if (songtitles[i] == MusicManager.CurrentlyPlayingSong)
                    {
                        Table.ToggleThisImagesForThisColumn(i, 0, 1);
                    }
                }
            }
        }

        public SongTitle UpdateSongButtons(Player player, Vector2 Offset)
        {
            SongTitle songtotoggleto = SongTitle.None;

            int On;
            int In;

            // On is the touched row, or -1 when no row was hit; In is the column of that hit.
            Table.UpdateDisplayContainer(player, Offset + TopOffset, out On, out In);

            if (On != -1)
            {
                if (In == 0)
                {
                    // Every row is reset to image 0 before the tapped row gets image 1, so only
                    // one row shows the playing marker.
                    Table.ToggleAllImagesForThisColumn(0, 0);
                    Table.ToggleThisImagesForThisColumn(On, 0, 1);

                    songtotoggleto = songtitles[On];
                    MusicManager.playsong(songtotoggleto, player, ref Game1.MusicMngr,true);

                }
                else  if (In == 2)
                {
                    // The checkbox is read, inverted and written back, and the same value is
                    // stored in the player's playlist under the song's enum value.
                    bool checkboxbool = Table.GetCheckBoxStateForThisColumn(On, 2);
                    checkboxbool = !checkboxbool;
                    Table.SetCheckBoxForThisColumn(On, 2, checkboxbool);
                    player.playlist.SetSong((int)songtitles[On], checkboxbool);
                }
            }

            return songtotoggleto;
        }

        public void DrawSongButtons(Vector2 Offset)
        {
            Table.DrawDisplayContainer(Offset + TopOffset, MobileDeviceFrame.BottomOfViewableSpace);
        }

        public void SetPositionsOnRotate(float Height)
        {
            Table.SetPositionsOnRotate();
            TopOffset.Y = Height;
        }
    }
}
