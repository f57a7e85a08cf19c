/*
 * Runs the game through the XNA-style Game lifecycle. Initialize builds the shared managers,
 * assets and players in a fixed order, and base.Initialize then triggers LoadContent, which
 * creates the four sprite batches that Draw relies on. Each Update pumps the comms manager, lets a
 * modal message layer freeze game time and input, then advances audio, purchases, adverts, players
 * and the game state manager. Draw clears the screen and renders every split-screen viewport
 * through the same four batches. The game-state fields and the shared Random are static, so other
 * classes read and set them directly.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Spring;
using SEngine.Rendering;
using SEngine;
using SEngine.Input;
using SEngine.Events;
using SEngine.Particles;
using SEngine.Time;
using SEngine.Utils;
using SEngine.Objects;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.Utils;
using DesertIslandFishing.Audio;
using TaldeVan;
using TRC_Helper;
using DesertIslandFishing.GeneralUI.ObjectiveSystem;
using DesertIslandFishing.Server;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Post_Data;
using SpringAdvert;
using System.Diagnostics;
using BrasaVel.Server;
using Spring.Comms;
using MessageRenderer = TRC_Helper.MessageRenderer;

namespace DesertIslandFishing
{
    class Game1 : Microsoft.Xna.Framework.Game
    {


        
        public GraphicsDeviceManager graphics;

        internal static ContentManager MusicMngr;
        internal static ContentManager SFXMngr;

        GameStateManager gamestatemanager;
        Player[] players;
        internal static DateTimeManager timemanager;
       
        float DeltaTime;

        internal static CLSColour ClsCLR;
        internal static ScreenFade screenfade;
        internal static GAMESTATE gamestate;
        internal static GAMESTATE Previousgamestate;
        private static GAMESTATE nextgamestate;

        internal static int VersionNumber = 15;


        /// <summary>
        /// One shared generator for the whole process; Trades hands it to its tC counter when that
        /// counter is created and when it is loaded.
        /// </summary>
        internal static System.Random Rnd = new System.Random();
        internal static Rectangle WHitePixelRect = new Rectangle(1, 1, 1, 1);


        /// <summary>
        /// Only the current state, the previous state and the next requested state are kept here;
        /// GetNextGameState and SetNextGameState give outside access to the private next state.
        /// </summary>
        internal static bool ForceCheckStateSwitch = false;
        internal static GAMESTATE GetNextGameState()
        {
            return nextgamestate;
        }

        internal static void SetNextGameState(GAMESTATE _nextgamestate)
        {
            nextgamestate = _nextgamestate;
        }

        /// <summary>
        /// Passed to TaldeVanManager.Instance.Init in Initialize, so it has to be assigned before
        /// the framework calls Initialize.
        /// </summary>
        public static Android.App.Activity refMainActivity;

        /// <summary>
        /// Filled through the ref argument of TRC_Main.UpdateTRCMain and cleared by Update once the
        /// exit result has been handled, so each change is acted on in one frame only.
        /// </summary>
        bool TRCMainJustChanged;
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            ScreenRes.initializeScreenRes(graphics, GraphicsDevice);
        }

        protected override void Initialize()
        {

            // Runs first because later steps hand TaldeVanManager.Instance to GameVariables and
            // give it the comm manager.
            TaldeVanManager.Instance.Init(refMainActivity);


            // Music and sound effects get their own ContentManagers, separate from Content, so
            // their assets can be loaded and unloaded apart from the rest; MusicMngr is later
            // passed by ref to MusicManager.UpdateMusic.
            MusicMngr = new ContentManager(Services, "Content");
            SFXMngr = new ContentManager(Services, "Content");


            Initialization.InitializeSEngine(GraphicsDevice);


            Initialization.InitializeSengineRendering(graphics, Window);

            Initialization.GetScreenResolution(GraphicsDevice);


            AssetContainer.LoadAssets(Content, graphics);


            gamestatemanager = new GameStateManager();


            // Fills the players array through ref, so nothing below this line may touch players
            // earlier; AdminCommManager.Init needs players[0].
            GameVariables.InitializeGameVariables(ref players, TaldeVanManager.Instance);
            IsMouseVisible = true;

            AdminCommManager.Singleton.Init(players[0].socialmanager,Servers.LIVE);
            TaldeVanManager.Instance.AssignSpringCommManger(AdminCommManager.Singleton.SpringCommManager);
            


            // The framework calls LoadContent from inside base.Initialize, so the sprite batches
            // do not exist yet while the steps above run.
            base.Initialize();
        }




        protected override void LoadContent()
        {

            // All four batches share one GraphicsDevice; DrawSplitScreen begins and ends each of
            // them once per viewport.
            AssetContainer.spriteBatch = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatch = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatchTop = new SpriteBatch(GraphicsDevice);
            AssetContainer.BlendBatchBelowTop = new SpriteBatch(GraphicsDevice);

        }

        protected override void UnloadContent()
        {
          
        }
        internal static bool TextureCullingShouldBeCheckedThisFrame;

        protected override void Update(GameTime gameTime)
        {

            // Runs before anything else in the frame, so every later update sees the comms state
            // pumped for this frame.
            AdminCommManager.Singleton.SpringCommManager.PumpAndDump();
            
            DeltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (PC_KeyState.Escape_PressedThisFrame)
            {
                Exit();
            }

            // A true return means the message layer is taking over this frame: the delta is zeroed
            // so every later update advances by no time, and input is cleared so the same presses
            // do not also reach the game.
            if (TRC_Main.UpdateTRCMain(DeltaTime, AssetContainer.springFont, ref TRCMainJustChanged, players[0].player))
            {
                DeltaTime = 0;
                PlayerHelper.ClearInput(players, true);
            }
            if(TRCMainJustChanged)
            {
                TRCMainJustChanged = false;

                // Button_0 is the only exit result acted on here; it turns off the busy-controller
                // check.
                if(TRC_Main.GetExitResult() == MessageRenderer.ExitResult.Button_0)
                {
                    for (int p = 0; p < players.Length; p++)
                    {
                        bool PlayerExists = players[p].inputmap.ControllerIsConnected;
                        
                    }
                    TRC_Main.BusyCheck.DeactvateBusyControllerCheck();


                }

            }

            ClsCLR.UpdateCLSColour(DeltaTime);


            Updates.UpdateEveryFrame(DeltaTime, GraphicsDevice);


            this.UpdateEveryFrameVGame(players[0], graphics);

            gamestatemanager.UpdateGameStateManager(DeltaTime, players, Content, TaldeVanManager.Instance, graphics, GraphicsDevice);
            // Re-read after the state update so the screen ratio follows any change to the
            // resolution made during this frame.
            Initialization.GetScreenResolution(GraphicsDevice);
            RenderMath.SetUpScreenRatio();
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {


            GraphicsDevice.Clear(ClsCLR.GetColour());


            DrawSplitScreen();




            base.Draw(gameTime);

            // Comes after base.Draw so the screenshot manager sees the frame once it has been
            // fully drawn.
            players[0].socialmanager.screenshotmanager.UpdatescreenshotstatusAfterBaseDraw(GraphicsDevice);
        }

        protected override void OnExiting(Object sender, ExitingEventArgs args) 
        {
            base.OnExiting(sender, args);
        }

        protected override void OnActivated(Object sender, EventArgs args)
        {


            base.OnActivated(sender, args);

            // The sound manager is told after the base class has handled activation; deactivation
            // below follows the same order.
            SoundEffectsManager.OnGameActivated();
        }

        protected override void OnDeactivated(Object sender, EventArgs args)
        {
           
            base.OnDeactivated(sender, args);
            SoundEffectsManager.OnGameDeactivated();
        }

        

        #region VGame Specific Things

        /// <summary>
        /// Update passes players[0] as player, so purchases are checked against the first player's
        /// IAP user while every player in the array is updated.
        /// </summary>
        public void UpdateEveryFrameVGame(Player player, GraphicsDeviceManager graphics)
        {
            // Text sizes depend on orientation, so they are rebuilt only in the frame the rotation
            // flips.
            if (Orientation.RotationFlippedThisFrame)
            {
                AssetContainer.SetTextSizes();
            }

            for (int i = 0; i < players.Length; i++)
            {
                players[i].UpdateGamePlayer(DeltaTime,TaldeVanManager.Instance);
            }
            MusicManager.UpdateMusic(DeltaTime,ref MusicMngr, players[0]);
            SoundEffectsManager.CleanSoundEffects(DeltaTime);

            TaldeVanManager.Instance.Updatepurchasemanager(DeltaTime, player.iapuserContainer.iapuser);

            AdvertManager.Update();
        }

        /// <summary>
        /// Draws the whole scene once for each entry in SplitScreenControler.viewports, with
        /// drawindex counting the passes.
        /// </summary>
        public void DrawSplitScreen()
        {
            int drawindex = 0;
            foreach (Microsoft.Xna.Framework.Graphics.Viewport view in SplitScreenControler.viewports)
            {
                // On a dual-screen platform the first pass uses 960 by 540 and every later pass
                // uses 640.5 by 360, and the ratio is recomputed before anything is drawn in that
                // pass.
                if (FlagSettings.PlatformIsDualScreen)
                {
                    if (drawindex == 0)
                    {
                        SEngine.Game1.ScreenResolution = new Vector2(960, 540);
                    }
                    else
                    {
                        SEngine.Game1.ScreenResolution = new Vector2(320 + 320 + 0.5f, 360);
                    }
                    SEngine.RenderMath.SetUpScreenRatio();
                }

                // All four batches use Deferred sorting, so each one sends its sprites to the GPU
                // only at End; the End calls below therefore set the layering.
                AssetContainer.pointspritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);

                AssetContainer.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.BlendBatchBelowTop.Begin(SpriteSortMode.Deferred, BlendState.Additive, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);

                AssetContainer.pointspritebatchTop.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);

                gamestatemanager.DrawGameStateManager(players);
              
              
                TRC_Main.DrawTRC_Main(AssetContainer.springFont, AssetContainer.SpriteSheet, AssetContainer.pointspritebatchTop);

                drawindex++;

                // Ending in this order draws the point-sampled batch first, then the linear batch,
                // then the additive batch, and the Top batch last, which puts the TRC_Main overlay
                // drawn into it above everything else.
                AssetContainer.pointspritebatch.End();
                AssetContainer.spriteBatch.End();
                AssetContainer.BlendBatchBelowTop.End();

                AssetContainer.pointspritebatchTop.End();
            }

        }

        #endregion
    }
}
