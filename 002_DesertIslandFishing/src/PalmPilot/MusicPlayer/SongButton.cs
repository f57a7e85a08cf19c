/*
 * Builds a SimpleButton whose label is the text SongList returns for one song title and keeps it
 * in a private field; the update, draw and rotate methods have empty bodies, so nothing else
 * touches the button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using DesertIslandFishing.Audio;
using DesertIslandFishing.GeneralUI;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.MusicPlayer
{
    class SongButton
    {
        SimpleButton simplebutton;

        public SongButton(DesertIslandFishing.Audio.SongTitle songtitle)
        {
            this.simplebutton = new SimpleButton(SongList.GetSongTitleToString(songtitle));
        }

        public void UpdateSongButton()
        {

        }

        public void DrawSongButton()
        {

        }

        public  void SetPositionsOnRotate()
        {

        }
    }
}
