using DesertIslandFishing.AssetManagement;
using DesertIslandFishing.ModeHandler;
using DesertIslandFishing.WorldRenderer.tiledrendering;
using DesertIslandFishing.PlayerDir.Actions;
using DesertIslandFishing.GlobalConstants;
using DesertIslandFishing.GameUILayers.Startscreen.NewHighScore;
using DesertIslandFishing.Audio;
using DesertIslandFishing.Localization;
using DesertIslandFishing.Menu_Classes.Globals;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.PlayerDir.Inventory;
using DesertIslandFishing.Misc.CheckSum;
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
using DesertIslandFishing.Misc.Server;
using Spring.Comms;
using DesertIslandFishing.Cloud;
using DesertIslandFishing.Cloud.Stats;
using DesertIslandFishing.AdvancedCamera;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Tutorials.FTUE;
using DesertIslandFishing.Misc;
using DesertIslandFishing.DailyBonus;
using DesertIslandFishing.UI.HUD.StorageBar;
using DesertIslandFishing.PlayerDir.Stats;
using static SEngine.DeviceChecks;
using DesertIslandFishing.PlayerDir.Tools;
using DesertIslandFishing.Journal;
using DesertIslandFishing.WorldRenderer.Assets;
using DesertIslandFishing.PlayerDir.Achieve;
using DesertIslandFishing.Tutorials.ChallengeTutorials.ChallengeTutorialTools;
using DesertIslandFishing.WorldRenderer.Island;
using System.Security.Policy;
using DesertIslandFishing.TackleBox.Ftue;
using DesertIslandFishing.TackleBox.Back;

using DesertIslandFishing.GameUILayers;
using DesertIslandFishing.Menu_Classes.ABTesting;
using DesertIslandFishing.Challenges;
using DesertIslandFishing.Secrets;
using DesertIslandFishing.Storybook;
using DesertIslandFishing.GameUILayers.Startscreen;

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
