/*
 * Shows the splash logo while loading the save, core assets and platform services, then fades to
 * the logo screen. Nothing advances while a screen fade is running. Loading waits until the logo
 * has been drawn more than three times, then runs once, guarded by LoadedAssets. After that, a
 * tap, any button or more than three seconds on the timer starts a single fade to LogoScreenSetUp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SEngine;
using SEngine.Time;
using DesertIslandFishing.Rods;
using Microsoft.Xna.Framework.Content;
using SIAP = TaldeVan;
namespace DesertIslandFishing.SplashScreen
{
    class SplashManager
    {
        SplashLogo splashlogo;

        bool Exiting;
        bool LoadedAssets;

        /// <summary>
        /// Counts seconds whenever no fade is running, including the frames before loading, so the
        /// three-second exit can fire soon after loading ends.
        /// </summary>
        float Timer;
        /// <summary>
        /// Increased only by DrawSplashManager, which lets the update wait for real draw passes.
        /// </summary>
        int RenderCounter;

        public SplashManager() 
        {
            splashlogo = new SplashLogo();

            // Constructing the manager also sets the global game state to SplashScreen and sets
            // all ClsCLR colours to white.
            Game1.gamestate = GAMESTATE.SplashScreen;
            Game1.ClsCLR.SetAllColours(1f, 1f, 1f);

            Exiting = false;
            LoadedAssets = false;

        }

        public void UpdateSplashManager(Player[] players,ContentManager contentmanager, float DeltaTime, ref FishData fishdata, Microsoft.Xna.Framework.GraphicsDeviceManager graphics, Microsoft.Xna.Framework.Graphics.GraphicsDevice _GraphicsDevice)
        {
            if (Game1.screenfade.FadeActive == false)
            {
                Timer += DeltaTime;
                if (LoadedAssets == false)
                {
                    // The load waits until the logo has been drawn four times, so a frame is shown
                    // before the heavy work.
                    if (RenderCounter > 3)
                    {
                        LoadedAssets = true;

                        Heroes.Rod.SetRodTexture(RodType.StartingRod, contentmanager);

                        
                        

                        // A new FishData is given to player one and also written back through the
                        // ref parameter, replacing the caller's instance.
                        players[0].fishdata = new FishData();
                        fishdata = players[0].fishdata;
                        Game1.timemanager = new DateTimeManager();
                        Game1.timemanager.TryToGetDateTime();
                        bool LoadSuccessful = false;

                        // A load is tried if either the save file or its backup exists.
                        // HasCompletedPlayerCreationAndLoad is then set true whatever the load
                        // returns.
                        if (Reader.DoesFileExist(Player.FileNameForSave) || Reader.DoesFileExist(Reader.GetBackupFileName(Player.FileNameForSave)))
                        {
                           LoadSuccessful = players[0].LoadThisPlayer(fishdata,contentmanager,false);
                            DesertIslandFishing.Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Menu_Splash, 0f, 1f);
                            
                            Player.HasCompletedPlayerCreationAndLoad = true;
                        } 
                        
                        
                       
                        // Covers both a missing save and a failed load: the player is initialised
                        // fresh with the new FishData.
                        if (LoadSuccessful == false)
                        {
                            players[0].InitialzePlayerOnNotLoading(fishdata);
                        }

                        // Runs after either the load or the fresh initialisation, so the
                        // collection is scrubbed in both cases.
                        players[0].collection.ScrubAllSubCategories(players[0]);


                            

                       // Only the Steam build switches to fullscreen here, before the splash
                       // assets are loaded.
                       if (FlagSettings.IsSteamVersion)
                        {
                            DesertIslandFishing.Utils.ScreenResolutionManager.SetNewSCreenresolution(graphics, _GraphicsDevice, DesertIslandFishing.Utils.GFX_Resolution.FullScreen);
                        }
                        

                        AssetContainer.LoadAssetsDuringSplash(contentmanager,players[0]);

                        Spring.Comms.SocialType bestTypeOfSocialManager = BrasaVel.SocialManagerMain.GetBestSocialTypeForThisPlatform();
                        bool thisManagerExists = players[0].socialmanager.HasThisSocialType(bestTypeOfSocialManager);
                        bool playerHasSkippedTheSignIn = players[0].socialmanager.PlayerHasPreviouslySkippedThisSignIn(bestTypeOfSocialManager);
                        bool alreadyLoggedIn = players[0].socialmanager.GetIsSignedIn(bestTypeOfSocialManager);
                        // Sign-in is tried only if the player has not skipped this social type
                        // before, the manager has that type, and the player is not already signed
                        // in.
                        if (playerHasSkippedTheSignIn == false)
                        {
                            //Here we know that the best available system for this platform is the best for this user
                            //And the player does not skip the sign in...
                            if (thisManagerExists)
                            {
                                if (alreadyLoggedIn == false)
                                {
                                    players[0].socialmanager.SignInTo(bestTypeOfSocialManager, false);
                                }

                            }

                        }

                        


                        //NOTE: We get previously bought consumables and consume em so the user gets them back, if they remove the app in certain states
                        SIAP.TaldeVanManager.Instance.GetAlreadyPurchasedConsumables(players[0].iapuserContainer.iapuser);
                        // This runs on every launch once loading finishes, after fetching the
                        // consumables that were already bought.
                        SIAP.TaldeVanManager.Instance.RetryAllUnconsumedPurchases(players[0].iapuserContainer.iapuser, 10);


                    }
                }


                //We do this after doing the first pass load in assets, to prvent the first screen being white - if it is we just add a break...
                if (LoadedAssets) 
                {
                    // Any of three conditions triggers the exit: a first tap at X zero or above,
                    // the timer passing three seconds, or any button pressed.
                    if (players[0].player.touchinput.MultiTouchTapArray[0].X >= 0f || Timer > 3f || players[0].inputmap.AnyButtonPressed)
                    {
                        // The Exiting guard makes sure the fade and the next-state request happen
                        // only once, although the condition keeps holding on later frames.
                        if (Exiting == false)
                        {
                            Exiting = true;
                            Game1.screenfade.BeginFade(true);
                            Game1.SetNextGameState(GAMESTATE.LogoScreenSetUp);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Drawing feeds RenderCounter, so the update will not load anything until this has run
        /// more than three times.
        /// </summary>
        public void DrawSplashManager()
        {


            splashlogo.DrawSplashLogo();


            RenderCounter++;
        }
    }
}
