/*
 * Runs a device page that offers a video ad through VideoContentsManager and tracks whether the ad
 * is playing. While no video plays, the page handler and the contents are updated. When the
 * contents report a request, the ad starts and those updates stop until AdvertManager's result
 * leaves Showing. A Succeeded result is credited to the player with WatchedVideoForMultiplayer,
 * and every finished result is passed back to the contents.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using SEngine;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI;
using TaldeVan;
using DesertIslandFishing.MultiplierVideo.VidDevice;

namespace DesertIslandFishing.MultiplierVideo
{
	internal class MultiplierVideoManager
	{
        BaseDevicePageHandler device;
        BGroundPix Bg;

        /// <summary>
        /// While true, neither the handler nor the contents are updated; only the ad result is
        /// polled.
        /// </summary>
        bool WatchingVideo;
        bool IsVideoResults;

        VideoContentsManager videostuff;

        public MultiplierVideoManager(Player player)
        {
            WatchingVideo = false;
            device = new BaseDevicePageHandler(false);
            videostuff = new VideoContentsManager(player);
            Bg = new BGroundPix();
            SetPositionsOnRotate();
        }

        public void UpdatevMultiplierVideoManager(float DeltaTime, Player player)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            if (!WatchingVideo)
            {
                bool devlerpt;
                device.UpdateBaseDevicePageHandler(DeltaTime, player, out devlerpt);
                // A true return means the contents asked for the ad, which starts in the same
                // frame.
                if (videostuff.UpdateVideoContentsManager(player, device.Offset, DeltaTime))
                {
                    WatchingVideo = true;
                    SpringAdvert.AdvertManager.PlayVideoAd();
                }
            }
            // Waits until the ad result is no longer Showing; a Failed result also ends the video
            // state, and the contents report it.
            if( WatchingVideo &&
                SpringAdvert.AdvertManager.GetAdvertResult(false) != SpringAdvert.AdvertResult.Showing )
            {
                // Only Succeeded credits the player; every other finished result just ends the
                // video state.
                if (SpringAdvert.AdvertManager.GetAdvertResult(false) == SpringAdvert.AdvertResult.Succeeded)
                {
                    player.tp.WatchedVideoForMultiplayer(Game1.timemanager);
                }
                WatchingVideo = false;
                // The result is read again here and given to the contents, so they can show the
                // outcome.
                videostuff.FinishedWachingVideo( SpringAdvert.AdvertManager.GetAdvertResult(false));
                IsVideoResults = true;
            }
        }

        public void DrawMultiplierVideoManager()
        {
            Bg.DrawBGroundPix(device.Offset);
            videostuff.DrawVideoContentsManager(device.Offset);
            // The handler is drawn last so it sits on top of the background and the contents.
            device.DrawBaseDevicePageHandler();
        }


        public void SetPositionsOnRotate()
        {
            Bg.SetPositiinsOnRotate();
            videostuff.SetPositionsOnRotate();
        }
	}
}
