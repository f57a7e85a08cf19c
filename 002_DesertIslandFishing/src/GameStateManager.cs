/*
 * Drives the game's screen state machine once per frame. The update method advances a shared
 * screen fade and switches Game1.gamestate to Game1.GetNextGameState() when a fade to black
 * finishes or a switch is forced. It then runs whichever manager belongs to the current state.
 * Most screens have a SetUp state, whose branch builds a fresh manager, and a running state, whose
 * branch updates that manager. Branches are tested in a fixed order against the live state, so a
 * branch that changes the state can let a later branch run in the same frame. The draw method then
 * layers the world, the active screen, overlays, tutorials and the fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using DesertIslandFishing.Utils;
using DesertIslandFishing.RadarGuide;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Overlays;
using DesertIslandFishing.Journal;
using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.Menu;
using DesertIslandFishing.TackleBox;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.HeroSelection;
using DesertIslandFishing.StartScreen;
using DesertIslandFishing.FishMap;
using DesertIslandFishing.SplashScreen;
using DesertIslandFishing.Audio;
using DesertIslandFishing.FishingGameMode.PauseScreen;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.PalmPilot;
using TaldeVan;
using DesertIslandFishing.GiveItem;
using DesertIslandFishing.LevelUp;
using DesertIslandFishing.Secrets;
using DesertIslandFishing.Aquarium;
using DesertIslandFishing.Customization;
using DesertIslandFishing.Interstitial;
using DesertIslandFishing.BuySomething;
using DesertIslandFishing.MultiplierVideo;
using DesertIslandFishing.JunkMailInfo;
using DesertIslandFishing.CatchOfTheDay.COD_UI;
using SpringAdvert;

namespace DesertIslandFishing
{
    /// <summary>
    /// Holds one manager per screen. Apart from the tutorial manager, every field starts null and
    /// is created by a SetUp branch. Running-state branches use their manager without a null check,
    /// so they rely on the matching SetUp branch having run earlier.
    /// </summary>
    class GameStateManager
    {
        private OverlayManager overlaymanager;
        private SplashManager splashmanager;
        /// <summary>
        /// The only manager built with the object itself; it is updated and drawn every frame
        /// whatever the state.
        /// </summary>
        private Tutorials.TutorialManager tutorialmanager = new Tutorials.TutorialManager();
        /// <summary>
        /// Static so the static SwitchCharacters can replace it. It is built in LogoScreenSetUp and
        /// on each character switch, and updated in every state except SplashScreen.
        /// </summary>
        internal static WorldRenderManager worldrendermanager;
         FishingGameManager fishinggamemanager;

        private MenuManager menumanager;

                /// <summary>
                /// Assigned only through the ref argument to the splash manager's update, then
                /// handed to the fishing, journal and fish map managers.
                /// </summary>
                FishData fishdata;

        private JournalManager journalmanager;
        
        private TackleBoxManager tackleboxmanager;
        private HeroSelectionManager heroselectionmanager;

        private StartScreenManager startscreenmanager;
        private FishMapManager fishmapmanager;
        private OceanAudioSystem oceanaudio;
        /// <summary>
        /// Created on the first LogoScreenSetUp only and reused by the Menu and FishingGame states
        /// for both update and draw.
        /// </summary>
        private PauseScreenManager pausescreen;
        private RadarGuideManager RadarGuide;
        /// <summary>
        /// Static and created on the first MenuSetUp; later MenuSetUp passes keep the same instance
        /// and only call its MenuSetUp.
        /// </summary>
        internal static GameHudManager gamehudmanager;
        private PalmPilotManager palmPilotManager;
        private GiveItemManager giveitemmanager;
        private LevelUpScreen levelupmanager;
        private SecretManager secretmanager;
        private AquariumManager aquariumManager;
        private IslandCustomizationManager customizationManager;
        private InterstitialManager interstitialmanager;
        private BuySomethingManager buysomethingmanager;
        private MultiplierVideoManager multipliervideo;
        private JunkMailInfoManager junkmailinfo;
        private CODInfoManager codinfo;

        /// <summary>
        /// Runs one frame of state logic. DeltaTime is a local copy, but the tutorial, overlay and
        /// pause managers take it by ref, so any change they make is what every manager after them
        /// in this method receives.
        /// </summary>
        public void UpdateGameStateManager(float DeltaTime, Player[] players, ContentManager contentmanager, TaldeVanManager taldeVanmanager, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {          
            Game1.screenfade.UpdateScreenFade(DeltaTime);

            // While the fade is visible at all (alpha not zero), player one's input is wiped every
            // frame, so no screen reacts to presses during a transition.
            if (Game1.screenfade.fAlpha != 0 )
            {
               
                players[0].inputmap.ClearAllInput(players[0]);
            }

            // A state switch happens once per completed fade to black, or immediately when
            // ForceCheckStateSwitch is set; the flag is cleared here so a forced switch fires for
            // this frame only.
            if (Game1.screenfade.FadeToBlackComplete || Game1.ForceCheckStateSwitch)
            {
                Game1.ForceCheckStateSwitch = false; 
                // The state being left is stored before the next one is fetched, and a new fade is
                // begun for the incoming screen.
                Game1.Previousgamestate = Game1.gamestate;
                Game1.gamestate = Game1.GetNextGameState();
                Game1.screenfade.BeginFade(false);

                // A camera jump requested through GameFlags is applied together with the state
                // change. Current and target origin-and-scale get the same value, the zoom origin
                // is replaced, and the flag is cleared so the jump happens once.
                if (GameFlags.SwitchCamPosOnGameStateChange)
                {
                    GameFlags.SwitchCamPosOnGameStateChange = false;
                    Sengine.WorldOriginandScale = GameFlags.CameraPosToSwapTo;
                    Sengine.TargetWorldOriginandScale = GameFlags.CameraPosToSwapTo;
                    Sengine.ZoomOrigin = GameFlags.CameraPosZoomOriginToSwapTo;
                }
            }

            // Runs before every state branch and in every state, taking DeltaTime by ref.
            tutorialmanager.UpdateTutorialManager(ref DeltaTime,players[0]);

            // No state change is made here, so the flag reset and character switch repeat on every
            // frame the state stays CharacterSwap.
            if (Game1.gamestate == GAMESTATE.CharacterSwap)
            {
                GameFlags.ResetOnSwapCharacter();
                SwitchCharacters(players,contentmanager);
            }

            if (Game1.gamestate == GAMESTATE.SplashScreenSetUp || Game1.gamestate == GAMESTATE.SplashScreen)
            {
                // SplashScreenSetUp builds the splash manager, the overlay manager and the ocean
                // audio. This branch does not change the state itself, and the splash manager's
                // update gets fishdata by ref.
                if (Game1.gamestate == GAMESTATE.SplashScreenSetUp)
                {
                    splashmanager = new SplashManager();
                    //need to setup overlaymanager here as on character swap splash screen gets exited
                    overlaymanager = new OverlayManager();

                    oceanaudio = new OceanAudioSystem();
                }

                splashmanager.UpdateSplashManager(players, contentmanager, DeltaTime, ref fishdata,graphics,_GraphicsDevice);
            }
            // Runs in every state, so overlaymanager must already exist; the SplashScreenSetUp
            // branch is the only place that creates it.
            overlaymanager.UpdateOverlayManager(players[0],ref DeltaTime);

            if (Game1.gamestate == GAMESTATE.LogoScreenSetUp || Game1.gamestate == GAMESTATE.LogoScreen)
            {
                if (Game1.gamestate == GAMESTATE.LogoScreenSetUp)
                {
                    // The pause screen survives later LogoScreenSetUp passes instead of being
                    // rebuilt.
                    if (pausescreen == null)
                        pausescreen = new PauseScreenManager();
               
                    // Moving to LogoScreen at once means this setup runs only once. With SkipIntro
                    // the state jumps again to MenuSetUp, and because the menu branch is tested
                    // after this one, the menu is set up in the same frame. The start screen
                    // manager below still gets this one update.
                    Game1.gamestate = GAMESTATE.LogoScreen;

                    Game1.ClsCLR.SetAllColours(0, 0, 0);

                    // A fresh world render manager replaces any previous one, and its placeable
                    // items are set up before the start screen is built for player one.
                    worldrendermanager = new WorldRenderManager(players[0], contentmanager);
                    worldrendermanager.SetupPlaceableItems(players[0]);
                    startscreenmanager = new StartScreenManager(players[0]);

                    if (FlagSettings.SkipIntro)
                    {
                        Game1.gamestate = GAMESTATE.MenuSetUp;
                    }
                    else
                    {
                        //fadeout world music per default
                        MusicManager.BeginFadeOut(1, SongTitle.None);
                    }
                }

                startscreenmanager.UpdateStartScreenManager(DeltaTime, players[0]);
            }
            if (Game1.gamestate == GAMESTATE.MenuSetUp || Game1.gamestate == GAMESTATE.Menu)
            {
                if (Game1.gamestate == GAMESTATE.MenuSetUp)
                {                  
                    Game1.gamestate = GAMESTATE.Menu;

                    if (gamehudmanager == null)
                    {
                        gamehudmanager = new GameHudManager(players[0]);
                    }
                    else
                    {
                        gamehudmanager.MenuSetUp();
                    }

                    // The menu tutorial check runs once per MenuSetUp, before the menu manager is
                    // built.
                    TutorialChecker.CheckForTutorial(GAMESTATE.MenuSetUp, players[0]);

                    menumanager = new MenuManager();

                    Orientation.SetRotationFlippedThisFrame(true);

              }
                //this needs to go here so that is updated before we check for pausing, to unpause on hitting back button
                pausescreen.UpdatePauseScreenManager(players, ref DeltaTime);

                menumanager.UpdateMenuManager(players[0],DeltaTime);

                // The game controller manager keeps getting updates while the menu is the active
                // state.
                FishingGameMode.GameController.GameControllerManager.ContinueToUpdate(DeltaTime);
              
            }

            

            if (Game1.gamestate == GAMESTATE.FishingGameSetUp || Game1.gamestate == GAMESTATE.FishingGame)
            {
                if (Game1.gamestate == GAMESTATE.FishingGameSetUp)
                {
                     Game1.gamestate = GAMESTATE.FishingGame;
                   
                     // Each FishingGameSetUp creates a new fishing game manager for all players
                     // and re-runs placeable item setup on the existing world.
                     fishinggamemanager = new FishingGameManager(players);

                     worldrendermanager.SetupPlaceableItems(players[0]);
                }               
                
                //this needs to go here so that is updated before we check for pausing, to unpause on hitting back button
                pausescreen.UpdatePauseScreenManager(players, ref DeltaTime);

                // Runs after the pause screen update and gets the fishdata filled during the
                // splash stage.
                fishinggamemanager.UpdateDrawFishingGameManager(DeltaTime, players, fishdata,taldeVanmanager);
                    
            }
            if (Game1.gamestate == GAMESTATE.JournalSetUp || Game1.gamestate == GAMESTATE.Journal)
            {
                // JournalSetUp, FishMapSetUp, TackleViewSetUp and HeroSelectionSetUp are not moved
                // on inside this method. A new manager is therefore made on every frame that the
                // SetUp state lasts.
                if (Game1.gamestate == GAMESTATE.JournalSetUp)
                {
                    journalmanager = new JournalManager(players[0]);
                }
                journalmanager.UpdateJournalManager(DeltaTime, players[0],fishdata,taldeVanmanager);
            }
            if (Game1.gamestate == GAMESTATE.FishMapSetUp || Game1.gamestate == GAMESTATE.FishMap)
            {
                  if (Game1.gamestate == GAMESTATE.FishMapSetUp)
                    {
                        // The fish map is built from fishdata, so it depends on the splash stage
                        // having filled it.
                        fishmapmanager = new FishMapManager(fishdata, players[0]);
                    }

                    fishmapmanager.UpdateFishMapManager(players[0], DeltaTime,taldeVanmanager);
            }
            if (Game1.gamestate == GAMESTATE.TackleView || Game1.gamestate == GAMESTATE.TackleViewSetUp)
            {

                if (Game1.gamestate == GAMESTATE.TackleViewSetUp)
                {
                    tackleboxmanager = new TackleBoxManager(players[0]);
                }

                tackleboxmanager.UpdateTackleBoxManager(DeltaTime, players[0],taldeVanmanager);
                
                
            }

            if (Game1.gamestate == GAMESTATE.HeroSelection || Game1.gamestate == GAMESTATE.HeroSelectionSetUp)
            {
                    if (Game1.gamestate == GAMESTATE.HeroSelectionSetUp)
                    {
                        
                        heroselectionmanager = new HeroSelectionManager(players[0]);
                    }

                   heroselectionmanager.UpdateHeroSelectionManager(DeltaTime, players[0],taldeVanmanager);
                 
            }

            if (Game1.gamestate == GAMESTATE.PalmPilot || Game1.gamestate == GAMESTATE.PalmPilotSetUp)
            {
                    if(Game1.gamestate == GAMESTATE.PalmPilotSetUp)
                    {
                        // As in most branches below, the SetUp state is swapped for the running
                        // state here. The manager is then made once and updated in the same frame.
                        Game1.gamestate = GAMESTATE.PalmPilot;
                        palmPilotManager = new PalmPilotManager();
                    }

                    palmPilotManager.UpdatePalmPilotManager(DeltaTime, players, taldeVanmanager);
            }
            if (Game1.gamestate == GAMESTATE.Levelup || Game1.gamestate == GAMESTATE.LevelUpSetUp)
            {
                    if (Game1.gamestate == GAMESTATE.LevelUpSetUp)
                    {
                        Game1.gamestate = GAMESTATE.Levelup;
                        levelupmanager = new LevelUpScreen(players[0]);
                    }

                    levelupmanager.UpdateLevelUpScreen(DeltaTime, players[0],taldeVanmanager);
            }

            if (Game1.gamestate == GAMESTATE.GiveItemSetUp || Game1.gamestate == GAMESTATE.GiveItem)
            {
                    if (Game1.gamestate == GAMESTATE.GiveItemSetUp)
                    {
                        Game1.gamestate = GAMESTATE.GiveItem;
                        giveitemmanager = new GiveItemManager(players[0]);
                    }

                    giveitemmanager.UpdateGiveItemManager(DeltaTime, players[0]);
            }

            if (Game1.gamestate == GAMESTATE.SecretSetUp || Game1.gamestate == GAMESTATE.Secret)
            {
                if (Game1.gamestate == GAMESTATE.SecretSetUp)
                {
                    Game1.gamestate = GAMESTATE.Secret;
                    secretmanager = new SecretManager();
                }

                secretmanager.UpateSecretManager(players[0], DeltaTime);
            }

            // Skipped only for SplashScreen; every other state, SetUp states included, updates the
            // world here. This comes after the screen branches above and before customization,
            // aquarium and the later screens.
            if (Game1.gamestate != GAMESTATE.SplashScreen)
            {
              
                
                //should cetainly never go on the splash screen
                 worldrendermanager.UpdateWorldRenderManager(DeltaTime, players[0], contentmanager);
              
            }

            if (Game1.gamestate != GAMESTATE.SplashScreen)
            {
                // Ocean audio uses the same SplashScreen exclusion, so it also relies on
                // SplashScreenSetUp having created it.
                oceanaudio.UpdateOceanAudioSystem(DeltaTime);
            }

            if (Game1.gamestate == GAMESTATE.PlacementCustomizationSetUp || Game1.gamestate == GAMESTATE.PlacementCustomization)
            {
                    if (Game1.gamestate == GAMESTATE.PlacementCustomizationSetUp)
                    {
                        Game1.gamestate = GAMESTATE.PlacementCustomization;
                        customizationManager = new IslandCustomizationManager(players[0], contentmanager);
                    }

                    customizationManager.UpdateIslandCustomizationManager(players[0], DeltaTime);
            }

            if (Game1.gamestate == GAMESTATE.AquariaumSetUp || Game1.gamestate == GAMESTATE.Aquarium)
            {
                    if (Game1.gamestate == GAMESTATE.AquariaumSetUp)
                    {
                        Game1.gamestate = GAMESTATE.Aquarium;
                        aquariumManager = new AquariumManager(contentmanager, players[0]);
                    }

                    aquariumManager.UpdateAquariumManager(players[0], DeltaTime);
            }

            if (Game1.gamestate == GAMESTATE.InterstitialSetUp || Game1.gamestate == GAMESTATE.Interstitial)
            {
                if (Game1.gamestate == GAMESTATE.InterstitialSetUp)
                {
                    Game1.gamestate = GAMESTATE.Interstitial;
                    interstitialmanager = new InterstitialManager(players[0], contentmanager);
                }

                // When the interstitial update returns true, the current manager is dropped and a
                // new one is built for player one, so the next frame updates a freshly built
                // manager.
                if (interstitialmanager.UpdateInterstitialManager(DeltaTime, players[0]))
                {
                    interstitialmanager = new InterstitialManager(players[0], contentmanager);
                }
            }

            if (Game1.gamestate == GAMESTATE.BuySomething || Game1.gamestate == GAMESTATE.BuySomethingSetUp)
            {
                    if (Game1.gamestate == GAMESTATE.BuySomethingSetUp)
                    {
                        // Here the manager is built before the state changes; the state is not
                        // read in between, so the result is the same.
                        buysomethingmanager = new BuySomethingManager(players[0]);

                        Game1.gamestate = GAMESTATE.BuySomething;
                    }
                buysomethingmanager.UpdateBuySomethingManager(DeltaTime, players[0],taldeVanmanager);
            }

            if (Game1.gamestate == GAMESTATE.MultiplierVideo || Game1.gamestate == GAMESTATE.MultiplierViewSetUp)
            {
                    if (Game1.gamestate == GAMESTATE.MultiplierViewSetUp)
                    {
                        multipliervideo = new MultiplierVideoManager(players[0]);

                        Game1.gamestate = GAMESTATE.MultiplierVideo;
                    }

                multipliervideo.UpdatevMultiplierVideoManager(DeltaTime, players[0]);
            }

            if (Game1.gamestate == GAMESTATE.ShowJunkMailInfoSetUp || Game1.gamestate == GAMESTATE.ShowJunkMailInfoSet)
            {
                if (Game1.gamestate == GAMESTATE.ShowJunkMailInfoSetUp)
                {
                    junkmailinfo = new JunkMailInfoManager(players[0]);

                    Game1.gamestate = GAMESTATE.ShowJunkMailInfoSet;
                }

                junkmailinfo.UpdateJunkMailInfoManager(DeltaTime, players[0]);
            }

            if (Game1.gamestate == GAMESTATE.ShowCODInfoSetUp || Game1.gamestate == GAMESTATE.ShowCODInfo)
            {
                    if (Game1.gamestate == GAMESTATE.ShowCODInfoSetUp)
                    {
                        codinfo = new CODInfoManager(players[0]);

                        Game1.gamestate = GAMESTATE.ShowCODInfo;
                    }

                    codinfo.UpdateCODInfoManager(DeltaTime, players[0], taldeVanmanager);
            }

            if (Game1.gamestate == GAMESTATE.RadarVidewSetUp || Game1.gamestate == GAMESTATE.RadarView)
            {
                
                    if (Game1.gamestate == GAMESTATE.RadarVidewSetUp)
                    {
                        Game1.gamestate = GAMESTATE.RadarView;
                        // Besides player one, this manager's update also receives the whole
                        // players array and the content manager.
                        this.RadarGuide = new RadarGuideManager(players[0]);
                    }

                     this.RadarGuide.UpdateRadarGuideManager(DeltaTime, players[0],players,contentmanager);
            }
        }
        /// <summary>
        /// Static so it can run without a GameStateManager instance. It replaces the static
        /// worldrendermanager for the newly chosen hero and sets up its placeable items, then sets
        /// ScrubFishTarget on the objective icon contents.
        /// </summary>
        internal static void SwitchCharacters(Player[] players, ContentManager contentmanager)
        { 
             //first thing to do is add sinking boat for previous chracter
             players[0].herocontainer.NewCharacterSelected();            

             //make fresh islands
             worldrendermanager = new WorldRenderManager(players[0], contentmanager);
             worldrendermanager.SetupPlaceableItems(players[0]);

             DesertIslandFishing.GeneralUI.ObjectiveSystem.ObjectiveIcon.objContents.ScrubFishTarget = true;
        }


        /// <summary>
        /// Draws back to front: the world, the running state's screen, overlays, tutorials and
        /// finally the fade.
        /// </summary>
        public void DrawGameStateManager(Player[] players)
        {
             if (worldrendermanager != null)
             {
                 // The world is hidden behind the Secret and Aquarium screens. The one exception
                 // is a Secret screen showing RateOurGameSurvey, which is drawn over the world.
                 if((Game1.gamestate != GAMESTATE.Secret && Game1.gamestate != GAMESTATE.Aquarium) ||
                     (Game1.gamestate == GAMESTATE.Secret && Secrets.SecretManager.thissectret == SecretType.RateOurGameSurvey) )
                 {
                     worldrendermanager.DrawWorldRenderManager();
                 }
             }

             // Only running states are listed, so on a frame where the state is still a SetUp
             // value, or is CharacterSwap, nothing screen-specific is drawn. Such frames show at
             // most the world, overlays, tutorials and fade.
             switch (Game1.gamestate)
              {                  
                  case GAMESTATE.SplashScreen:
                      splashmanager.DrawSplashManager();
                      break;
                   case GAMESTATE.LogoScreen:
                      startscreenmanager.DrawStartScreenManager();
                      break;                
                  case GAMESTATE.Menu:                      
                      menumanager.DrawMenuManager();
                      // The pause screen is drawn after the menu so it sits over it; the fishing
                      // game case uses the same order.
                      pausescreen.DrawPauseScreenManager();
                      break;
                  case GAMESTATE.FishingGame:
                      fishinggamemanager.DrawFishingGameManager(AssetContainer.pointspritebatch,players);
                      pausescreen.DrawPauseScreenManager();
                      break;
                  case GAMESTATE.Journal:
                      journalmanager.DrawJournalManager();
                      break;
                  case GAMESTATE.TackleView:

                      tackleboxmanager.DrawTackleBoxManager();

                      break;
                  case GAMESTATE.HeroSelection:
                     heroselectionmanager.DrawHeroSelectionManager();
                      break;
                  case GAMESTATE.PalmPilot:
                      palmPilotManager.DrawPalmPilotManager();
                      break;                  
                  case GAMESTATE.FishMap:
                      fishmapmanager.DrawFishMapManager();
                      break;
                   case GAMESTATE.Levelup:
                      levelupmanager.DrawLevelUpScreen();
                      break;
                   case GAMESTATE.GiveItem:
                      giveitemmanager.DrawGiveItemManager();
                      break;
                   case GAMESTATE.Secret:
                      secretmanager.DrawSecretManager();
                      break;
                   case GAMESTATE.PlacementCustomization:
                      customizationManager.DrawIslandCustomizationManager();

                      // Front pets are drawn after the customization screen, placing them over it.
                      worldrendermanager.islandmanager.DrawFrontPets();

                      break;
                   case GAMESTATE.Aquarium:
                      aquariumManager.DrawAquariumManager();
                      break;
                   case GAMESTATE.Interstitial:
                      interstitialmanager.DrawInterstitialManager();
                      break;
                   case GAMESTATE.BuySomething:
                      buysomethingmanager.DrawBuySomethingManager();
                      break;
                   case GAMESTATE.MultiplierVideo:
                      multipliervideo.DrawMultiplierVideoManager();
                      break;
                   case GAMESTATE.ShowJunkMailInfoSet:
                      junkmailinfo.DrawJunkMailInfoManager();
                      break;
                   case GAMESTATE.ShowCODInfo:
                      codinfo.DrawCODInfoManager();
                      break;
                  case GAMESTATE.RadarView:
                      RadarGuide.DrawRadarGuideManager();
                      break;
             }
             overlaymanager.DrawOverlayManager();

             tutorialmanager.DrawTutorialManager();

            // Drawn last, so the fade covers everything, including overlays and tutorials.
            Game1.screenfade.DrawFade(AssetContainer.pointspritebatch,AssetContainer.SpriteSheet);     
             
        }
       
    }
}
