/*
 * Runs a watch-an-advert-to-unlock flow for the radar's target fish. While idle, each update
 * checks whether advert availability has changed. After TryToPlayVideo it waits for a result, and
 * on a reward it calls VideoForSHow on the collection entry at
 * Radar_BestFish.FishIndexForRadarTarget.
 */
namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    internal class UnlockBaitWithAdvert
    {
        public UnlockBaitWithAdvert(bool _HasAds)
        {
            WatchingVideo = false;
            SpringAdvert.AdvertManager.ThereAreVideoAdsToShow();
            VideoReady = _HasAds;
        }
        
        /// <summary>
        /// Returns true once, when an advert result arrives, and WasError tells the caller whether
        /// it was anything other than a reward. AdvertStateChanged is set only while idle, when
        /// availability differs from VideoReady.
        /// </summary>
        public bool UpdateUnlockBaitWithAdvert(out bool AdvertStateChanged, Player player, out bool WasError)
        {
            WasError = false;
            AdvertStateChanged = false;
            if (WatchingVideo == false)
            {
                if (VideoReady != SpringAdvert.AdvertManager.ThereAreVideoAdsToShow())
                {
                    AdvertStateChanged = true;
                    VideoReady = SpringAdvert.AdvertManager.ThereAreVideoAdsToShow();
                }
            }
            else
            {   
                // NotTriggered is ignored, so the method keeps returning false until
                // some other result arrives.
                if (SpringAdvert.AdvertManager.GetAdvertResult(false) != SpringAdvert.AdvertResult.NotTriggered)
                {
                    WatchingVideo = false;
                    if (SpringAdvert.AdvertManager.GetAdvertResult(true) == SpringAdvert.AdvertResult.AllowReward)
                    {                        
                        player.collection.collectionentries[Radar_BestFish.FishIndexForRadarTarget].VideoForSHow();
                        return true;
                    }
                    
                    WasError = true;
                    return true;
                }
            }
            
            return false;
        }
        
        public void TryToPlayVideo()
        {
            WatchingVideo = true;
            SpringAdvert.AdvertManager.PlayVideoAd();
        }
        
        public void DrawUnlockBaitWithAdvert()
        {
        }

        bool WatchingVideo;
        bool VideoReady;
    }
}
