using DesertIslandFishing.Audio;
using DesertIslandFishing.PlayerDir;
#if ANDROID_BUILD
    using DesertIslandFishing_Android;
#endif

using DesertIslandFishing.Tutorials.Individual;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;

using SpringAdvert;
using Spring.Comms;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Journal;
using DesertIslandFishing.WorldRenderer.Island;
using System.Security.Policy;

using DesertIslandFishing.Secrets;

namespace DesertIslandFishing.TackleBox
{
    /// <summary>
    /// This handles the Watching and result of showing an advert, that results in getting some more bait.
    /// </summary>
    class AdvertHolderForGettingBait
    {
        float TimeOutTimer;      
        public AdvertHolderForGettingBait()
        {
            VideoTutorial.WatchingAdvertNow = AdvertResult.Active;

            if (AdvertManager.ThereAreVideoAdsToShow())
            {
                AdvertManager.PlayVideoAd();                
            }
        }
        public bool UpfateAdvertHolderForGettingBait(Player player, float DeltaTime, out bool TimeOutOrExit)
        {
            TimeOutTimer += DeltaTime;
            TimeOutOrExit = false;
            if (TimeOutTimer > 10)
            {
                TimeOutOrExit = true;
            }
            AdvertResult advres = AdvertManager.GetAdvertResult(false);

            if (advres != AdvertResult.Active && advres != AdvertResult.Exited)
            {
                if (advres == AdvertResult.Success)
                {
                    VideoTutorial.WatchingAdvertNow = AdvertResult.Success;
                    //Give bait

                    if (player.livestats.MoneyAdvert)
                    {
                        //its for money free challenge.
                        player.livestats.MoneyAdvert = false;
                        player.stats.SetGft(new PlayerDir.Gft(DesertIslandFishing.Journal.SelfHelpBookEarned.ObjectType_Reveal.Gold, 0, 500, true)); 
                        player.stats.TmpGld = 500;
                    }
                    else
                    {
                        player.stats.SetGft(new PlayerDir.Gft(DesertIslandFishing.Journal.SelfHelpBookEarned.ObjectType_Reveal.Bait, GameFlags.DefaultBait_FishFlakes, 50, false));
                    }                        
                    Game1.Previousgamestate = Game1.gamestate;
                    Game1.SetNextGameState(GAMESTATE.GiveItemSetUp); 
                    Game1.screenfade.BeginFade(true);                        
                    TimeOutOrExit = true;                                                
                    return true;                        
                }
                VideoTutorial.WatchingAdvertNow = AdvertResult.NotAvailable;
                string washere;
                switch (advres)
                {
                    case AdvertResult.Failure:                        
                        washere = Localization.GetText(1563);
                        break;
                    case AdvertResult.NotAvailable:                        
                        washere = Localization.GetText(1564);
                        break;
                    case AdvertResult.CompletedWithUnknownError:                        
                        washere = Localization.GetText(1524);
                        break;
                    case AdvertResult.InvalidIdentifier:                        
                        washere = Localization.GetText(1565);
                        break;
                    case AdvertResult.WatchingLimitReached:                        
                        break;
                }
                TimeOutOrExit = true;
            }
            return false;
        }
        public void DrawAdvertHolderForGettingBait()
        {

        }        
    }
    
    
}
