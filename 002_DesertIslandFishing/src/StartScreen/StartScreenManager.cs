/*
 * Drives the intro. The location splash plays, and two seconds after it starts leaving the camera
 * pulls out and the logo and intro song start. A tap or button then starts a 2.5 second exit of
 * the black bars, logo and camera. Once the bars and logo are done, the game moves to MenuSetUp,
 * and introstate only moves forward through these three stages.
 */
using DesertIslandFishing.StartScreen.LocationSPlash;
using DesertIslandFishing.StartScreen.Logo;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.StartScreen
{
    class StartScreenManager
    {
        internal static bool UseLowRes = true;
        
        float FakeTimerForDudeGettingOutOfTheWater;

        LocationSplashManager locationsplashmanager;
        StartSCreenSTate introstate;


        BlackBars blackbars;


        LogoGFXManager logomanager;


       

        public StartScreenManager(Player player)
        {

           
            // CamDebugHack starts true and is cleared after the first construction, so with
            // SkipIntro set only the first start screen skips the logo camera; every later one
            // sets it.
            if(FlagSettings.SkipIntro == false || CamDebugHack == false)
            {
                FishingCameraManager.SetStartCamForCharacterLogo();
            }
            CamDebugHack = false;

            locationsplashmanager = new LocationSplashManager();

            introstate = StartSCreenSTate.SHowingTeletype;

            blackbars = new BlackBars();
          
            logomanager = new LogoGFXManager();

            player.herocontainer.JustPlayedIntro();

            SetPositionsOnRotate();
        }

        
        public void UpdateStartScreenManager(float DeltaTime, Player player)
        {
            if (SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            locationsplashmanager.UpdateLocationSplashManager(DeltaTime,player);

            blackbars.UpdateBlackBars(DeltaTime);


            // The timer stops counting at 2, so the pull-out, logo and song start once.
            if(introstate == StartSCreenSTate.SHowingTeletype && locationsplashmanager.HasStartedExit && FakeTimerForDudeGettingOutOfTheWater < 2f)
            {
                FakeTimerForDudeGettingOutOfTheWater += DeltaTime;
                if(FakeTimerForDudeGettingOutOfTheWater >= 2f)
                {
                    //Zoom out a little bit here and then when we are done, start again.
                    FishingCameraManager.DoPullOutForLogo();
                    logomanager.StartLogo();
                    introstate = StartSCreenSTate.PullingOut;

                    Audio.MusicManager.playsong(Audio.SongTitle.Intro, player, ref Game1.MusicMngr, true, false);

                }
            }


            if (introstate == StartSCreenSTate.PullingOut)
            {
                // A tap counts when the first touch has X above 0.
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0f || player.inputmap.AnyButtonPressed || player.inputmap.BackTapped)
                {
                    if(player.inputmap.AnyButtonPressed)
                    {
                        player.livestats.HasUsedTheController = true;
                    }

                    // Bars and camera share this duration so they finish together.
                    float TimeforExit = 2.5f;
                    blackbars.BlaclBarsExit(TimeforExit);
                    FishingCameraManager.GoBackToGameCamFromLogoZoom(TimeforExit);

                    introstate = StartSCreenSTate.FadeingAndZoominForExit;
                    logomanager.BeginExit();
                }
            }


            if(introstate == StartSCreenSTate.FadeingAndZoominForExit )
            {
                if(blackbars.ExitComplete() && logomanager.CanExit())
                {
                   Game1.gamestate = GAMESTATE.MenuSetUp;
                   Game1.SetNextGameState(GAMESTATE.MenuSetUp);

                }
            }




            // Updated after the state checks each frame, with the bars passed in.
            logomanager.UpdateLogoManager(DeltaTime,blackbars);

        }


        
        
        public void DrawStartScreenManager()
        {

            locationsplashmanager.DrawLocationSplashManager();
           
            logomanager.DrawLogoManager();

            blackbars.DrawBlackBars();


           


        }


        //this is needed.

        void SetPositionsOnRotate()
        {
            float Top = 0f;

            // The bars write their height into Top and the splash is placed from it, so the bars
            // must be laid out first.
            blackbars.SetPositionsOnRotate(ref Top);
            locationsplashmanager.SetPositionsOnRotate(Top);
            logomanager.SetPositionsOnRotate();
        }

        static bool CamDebugHack = true;
    }
}
