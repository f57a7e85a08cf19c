/*
 * Draws the "now playing" panel: a fixed label, the song name, its band in cyan, and a play icon
 * that blinks while music plays. The constructor fills the text from the song already playing,
 * SetCurrentSongDisplay changes it with a half-second fade-in, and UpdateCurrentSongDisplay
 * advances both the fade and the blink timer. Drawing depends on scale and LineHeight, which
 * SetPositinsOnRotate sets and which also reports where the song table can start.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Audio;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.PalmPilot.MusicPlayer
{
    /// <summary>
    /// "Now playing" panel above the song table: the song's name and band, with a play icon that
    /// blinks while music plays. A newly chosen song fades in.
    /// </summary>
    class CurrentSongDisplay : GameObject
    {
        string NowPlaying;
        string SongName;
        string ArtistName;

        GameObject PlayIcon;
        /// <summary>
        /// Cycles from 0 up to 1; the play icon shows during the first half of each cycle.
        /// </summary>
        float BlinkTimer;

        LerpHandler_Float fadelerper;
        /// <summary>
        /// Stays zero until SetPositinsOnRotate runs, and until then all three lines draw at the
        /// same height.
        /// </summary>
        float LineHeight;

        public CurrentSongDisplay() : base()
        {
            NowPlaying = SEngine.Localization.Localization.GetText((int)StringID.NowPlaying).ToUpper();

            PlayIcon = new GameObject();
            PlayIcon.DrawRect = new Rectangle(462, 0, 9, 9);
            PlayIcon.SetDrawOriginToCentre();

            fadelerper = new LerpHandler_Float();
            // Starts at full opacity so the song shown on opening appears at once, without a fade.
            fadelerper.Value = 1f;
            fadelerper.TargetValue = 1f;

            // Opening the app shows the song already playing, if any.
            if (MusicManager.CurrentlyPlayingSong != SongTitle.None && MusicManager.IsSongPlaying())
                SetText(MusicManager.CurrentlyPlayingSong);
            else
                SetText(SongTitle.None);
        }

        public void SetCurrentSongDisplay(SongTitle songtitle)
        {
            SetText(songtitle);
            // Song name and band fade from 0 to 1 over 0.5; the label does not fade.
            fadelerper.SetLerp(true, 0f, 1f, 0.5f);
        }

        void SetText(SongTitle songtitle)
        {
            SongName = SongList.GetSongTitleToString(songtitle);
            // With no song the band line is empty instead of the no-artist text, while the name
            // line shows the no-song text.
            ArtistName = songtitle == SongTitle.None ? "" : SongList.GetSongArtistToString(songtitle);
        }

        public void UpdateCurrentSongDisplay(float DeltaTime)
        {
            fadelerper.UpdateLerpHandler(DeltaTime);
            BlinkTimer += DeltaTime;
            if (BlinkTimer > 1f)
                BlinkTimer -= 1f;
        }

        public void DrawCurrentSongDisplay(Vector2 Offset)
        {
            // Only the song and band lines are multiplied by the fade; the label uses fAlpha
            // alone.
            float alpha = fAlpha * fadelerper.Value;
            Vector2 loc = vLocation + Offset;
            TextFunctions.DrawJustifiedText(NowPlaying, scale, loc, Color.White, fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
            TextFunctions.DrawJustifiedText(SongName, scale, loc + new Vector2(0f, LineHeight), Color.White, alpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
            TextFunctions.DrawJustifiedText(ArtistName, scale, loc + new Vector2(0f, LineHeight * 2f), new Color(ColourData.CGA_Cyan), alpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);

            if (MusicManager.IsSongPlaying() && BlinkTimer < 0.5f)
            {
                PlayIcon.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            }
        }

        /// <summary>
        /// Height gives where the song table starts, below the three lines of this panel.
        /// </summary>
        public void SetPositinsOnRotate(out float Height)
        {
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleThree);
            // One line is 1.4 times the scaled height of "A", which gives the gap between the
            // three lines.
            LineHeight = SpringFontUtil.MeasureString("A", AssetContainer.springFont).Y * scale * 1.4f;
            vLocation = new Vector2(512f, MobileDeviceFrame.TopSpace + MobileDeviceFrame.TaskBarHeight + 20f);

            PlayIcon.scale = scale;
            // The icon goes left of the centred label: half the label's scaled width plus 10 ×
            // scale to the left of centre, and 0.3 of a line down.
            PlayIcon.vLocation = vLocation + new Vector2(-SpringFontUtil.MeasureString(NowPlaying, AssetContainer.springFont).X * scale * 0.5f - 10f * scale, LineHeight * 0.3f);

            // Three lines plus half a line of space below the panel.
            Height = vLocation.Y + LineHeight * 3.5f;
        }
    }
}
