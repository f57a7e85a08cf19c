/*
 * Runs the video screen's content: a fish picture, a countdown with a header, message text and a
 * watch button, updated and drawn together by VideoContentsManager. Each frame,
 * UpdateVideoContentsManager refreshes the countdown and text and returns whether the watch button
 * was pressed. Once an advert ends, FinishedWachingVideo turns its result into an upper-case
 * localized message for the text renderer. SetPositionsOnRotate must be called to give each part
 * its scale and place, since the TimeLeftRen and TVPic constructors do not set them. NoAdverts is
 * a separate black text label.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;

namespace DesertIslandFishing.MultiplierVideo.VidDevice
{
    class VideoContentsManager
    {
        #region Variables
        TVPic tvpic;
        TimeLeftRen timeleft;
        VideoTextManager textrenderer;
        WatchButton watchbutt;
        /// <summary>
        /// Not read or written by any method here.
        /// </summary>
        bool WatchingAdvert;
        #endregion

        #region Constructors
        public VideoContentsManager(Player player)
		{
            timeleft = new TimeLeftRen(player);
            tvpic = new TVPic(player);
            textrenderer = new VideoTextManager(player);
            watchbutt = new WatchButton();
		}

        #endregion

        #region Public Methods
        /// <summary>
        /// the watch button returns true when pressed. This will enable the ad.
        /// </summary>
        /// <param name="player"></param>
        /// <returns></returns>
        public bool UpdateVideoContentsManager(Player player, Vector2 Offset, float DeltaTime)
        {
            timeleft.UpdateTimeLeftRen(player);
            textrenderer.UpdateVideoTextManager(DeltaTime);
            // The button's result is passed straight back; the caller uses true to start the
            // advert.
            return watchbutt.UpdateWatchButton(player, Offset, DeltaTime);
        }
        
        public void FinishedWachingVideo(SpringAdvert.AdvertResult adresult)
        {
            
            // Every AdvertResult gets its own localized string; any value other than Viewed,
            // Cancelled or Failed falls to the last branch.
            string Received = Localization.GetText(1564);
            if (adresult == SpringAdvert.AdvertResult.Viewed)
            {
                Received = Localization.GetText(1778);
            }
            else if (adresult == SpringAdvert.AdvertResult.Cancelled)
            {
                Received = Localization.GetText(1563);
            }
            else if (adresult == SpringAdvert.AdvertResult.Failed)
            {
                Received =Localization.GetText(1565);
            }
            else
            {
                Received = Localization.GetText(1564);
            }
            // Messages are always shown in upper case.
            Received = Received.ToUpper();
            textrenderer.Flip(Received);
        }

       /// <summary>
       /// Draw order sets layering: picture first, then countdown, text and the button on top.
       /// </summary>
       public void DrawVideoContentsManager(Vector2 Offset)
        {
            tvpic.DrawTVPic(Offset);
            timeleft.DrawTimeLeftRen(Offset);

            textrenderer.DrawVideoTextManager(Offset);

            watchbutt.DrawWatchButton(Offset);
        }
        
        public void SetPositionsOnRotate()
        {
            this.tvpic.SetPositionsOnRotate();
            this.timeleft.SetPositionsOnRotate();
            this.textrenderer.SetPositionsOnRotate();
            this.watchbutt.SetPositionsOnRotate();
        }
        #endregion

    }

    class NoAdverts : GameObject
    {
        string Text;
        public NoAdverts()
        {
            Text = Localization.GetText(1757);
            // The label text is drawn in black.
            this.SetAllColours(0,0,0);
        }

        public void UpdateNoAdverts()
        {

        }

        public void DrawNoAdverts(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(this.Text, this.scale, this.vLocation + Offset, this.GetColour(), this.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4);
        }
    }

    

    class TimeLeftRen : GameObject
    {
        /// <summary>
        /// Remaining-time string, refreshed only while the time period reports it is running.
        /// </summary>
        string NumberText;
        string TextForHeader;
        bool HasTime;
        GameObject Header;
        public TimeLeftRen(Player player)
        {
            Header = new GameObject();
            Header.SetAllColours(0, 0, 0);
            TextForHeader = Localization.GetText(1756).ToUpper();
        }

        #region Public Methods
        public void UpdateTimeLeftRen(Player player)
        {
            // Recomputed every update, so the countdown disappears as soon as the period stops
            // running.
            HasTime = false;
            if (player.tp.IsTPGo(Game1.timemanager))
            {
                NumberText = player.tp.GetTimeLeft();
                HasTime = true;
            }
        }
        public void DrawTimeLeftRen(Vector2 Offset)
        {
            if (HasTime == true)
            {
                // Header.vLocation works as an offset from this object's position, so the header
                // is drawn 20 units above the number. The header uses the regular font and the
                // number uses the arcade font.
                TextFunctions.DrawJustifiedText(TextForHeader, Header.scale, Offset + vLocation + Header.vLocation, Header.GetColour(), Header.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
                TextFunctions.DrawJustifiedText(NumberText, scale, Offset + vLocation, this.GetColour(), this.fAlpha, AssetContainer.ArcadeFont, AssetContainer.pointspritebatch);
            }
            
        }

        public void SetPositionsOnRotate()
        {
            Header.scale= OrientationMath.GetScaleToMatchRotation(3);
            scale = OrientationMath.GetScaleToMatchRotation(1);
            // Centred horizontally on a 1024-unit-wide layout (1024 / 2 = 512), at Y 550.
            vLocation = new Vector2(1024/2f,550);
            Header.vLocation.Y = -20;
        }
        #endregion
    }

    class TVPic : GameObject
    {
        #region Constructors
        public TVPic(Player player)
        {
            //FishTexture file is the file that has all of the fish icons on it
            DrawRect = player.fishdata.fish[GameFlags.TVIndex].IconRect;
            SetDrawOriginToCentre();
        }
        #endregion

        #region Public Methods
        public void UpdateTVPic()
        {

        }
        public void DrawTVPic(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, Offset);
        }


        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(2);
            // Centred at (512, 440), above the countdown at Y 550.
            vLocation = new Vector2(1024 / 2f, 440);
        }



        #endregion
    }
}
