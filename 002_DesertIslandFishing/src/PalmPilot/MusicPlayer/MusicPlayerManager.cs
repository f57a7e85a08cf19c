/*
 * Runs the music player screen: song buttons, a display of the current song and a home icon. Each
 * update passes any song picked this frame to the display, refreshes the display, and returns true
 * when the home icon is pressed.
 */
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Audio;

namespace DesertIslandFishing.PalmPilot.MusicPlayer
{
    class MusicPlayerManager
    {
        HomeIcon homeicon;
        SongButtons songbuttons;
        CurrentSongDisplay currentsongdisplay;

        public MusicPlayerManager(Player player)
        {
            homeicon = new HomeIcon(player);
            songbuttons = new SongButtons(player);
            currentsongdisplay = new CurrentSongDisplay();
            SetPositionsOnRotate();
            // Notifies the player's exlaims object each time this screen is constructed.
            player.exlaims.OpenedMusicPlayer();
        }

        public bool UpdateMusicPlayerManager(float DeltaTime, Player player,Vector2 Offset)
        {
            SongTitle songtitle = songbuttons.UpdateSongButtons(player, Offset);
            // None means no song button was chosen this frame, so the display keeps its current
            // song.
            if (songtitle != SongTitle.None)
            {
                currentsongdisplay.SetCurrentSongDisplay(songtitle);
            }

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            currentsongdisplay.UpdateCurrentSongDisplay(DeltaTime);

            if (homeicon.UpdateHomeIcon(player, DeltaTime, Vector2.Zero))
            {
                return true;
            }
            return false;
        }

        public void DrawMusicPlayerManager(Vector2 Offset)
        {
            homeicon.DrawHomeIcon(Offset);
            songbuttons.DrawSongButtons(Offset);
            currentsongdisplay.DrawCurrentSongDisplay(Offset);
        }

        public void SetPositionsOnRotate()
        {
            homeicon.SetPositionsOnRotate();
            // Order matters here. The song display is positioned first and reports dy, which the
            // song buttons need for their own layout.
            float dy;
            currentsongdisplay.SetPositinsOnRotate(out dy);

            songbuttons.SetPositionsOnRotate(dy);
        }
    }
}
