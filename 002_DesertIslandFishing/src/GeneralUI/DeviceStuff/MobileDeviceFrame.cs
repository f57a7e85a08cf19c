/*
 * Builds the framed device screen that hosts the task bar and decides what happens when that
 * screen closes. The constructor takes the frame sprite and creates the task bar. Each frame,
 * UpdateDevice passes the task bar's pressed icon back as an exit request and updates an optional
 * black overlay. DrawDevice then draws the task bar, the overlay and the frame sprite, in that
 * order. The static spacing values and the static DrawBlackOut flag are shared with other screens,
 * and DeviceExitComplete picks the next game state once the device has left.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI;
using TankViewer = DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer;

namespace DesertIslandFishing.GeneralUI.DeviceStuff
{
    class MobileDeviceFrame : SEngine.GameObject
    {

        #region Variables
        /// <summary>
        /// Per-axis factor that stretches the 256x340 source rectangle to the reference screen
        /// resolution. For example, a reference width of 1024 gives an X factor of 4.
        /// </summary>
        Vector2 vscale;

        TaskBarManager taskbarmanager;
        /// <summary>
        /// Static layout margins and sizes used to place content inside the frame; other screens
        /// read them directly, for example AmaBackButton adds LeftSpace to its X position.
        /// </summary>
        internal static float TopSpace = 45;
        internal static float LeftSpace = 37;
        internal static float WindowWidth = 952;
        internal static float TaskBarHeight = 60;
        
        internal static float BottomOfViewableSpace = 703;

        /// <summary>
        /// Black overlay, created the first time UpdateDevice runs while DrawBlackOut is set, and
        /// then kept and reused.
        /// </summary>
        BGroundPix bg;
        /// <summary>
        /// Static, so any code can turn the overlay on or off. Each new frame resets it to false.
        /// </summary>
        internal static bool DrawBlackOut;
      

        #endregion
        
        #region Constructors
        public MobileDeviceFrame()
        {
            // Clears any overlay request left by an earlier device instance.
            DrawBlackOut = false;
            DrawRect = new Rectangle(0, 147, 256, 340);
            vscale = new Vector2(SEngine.Sengine.ReferenceScreenRes.X / 256f, SEngine.Sengine.ReferenceScreenRes.Y / 340f);
            taskbarmanager = new TaskBarManager();
        }

        #endregion
        
        #region Public Methods
        public void ForcePressShortCut (IconButtonType shortcut)
        {
            taskbarmanager.ForcePressShortCut(shortcut);
        }
        public void DisableAllTopBarShortcuts()
        {
            taskbarmanager.DisableAllTopBarShortcuts();
        }
        /// <summary>
        /// In the aquarium it only flags the tank summary so its tabs reset, and leaves the game
        /// state alone. During a fishing session it switches straight back to the fishing game and
        /// asks for a UI recheck. Otherwise it queues the menu setup state and forces the state
        /// switch to be checked.
        /// </summary>
        internal static void DeviceExitComplete()
        {
            if (Game1.gamestate == GAMESTATE.Aquarium)
            {
                TankViewer.TankSummary.FrameJustExiited = true; //just for when the device is exited and tabs need to be reset. 
                return;
            }
            else if (GameFlags.IsInGame)
            {
                Game1.SetNextGameState(GAMESTATE.FishingGame);
                // The state is set directly as well as queued, so the fishing game is current at
                // once instead of waiting for the queued switch.
                Game1.gamestate = GAMESTATE.FishingGame;
                GameFlags.ForceRecheckUI = true;
            }
            else
            {
                Game1.SetNextGameState(GAMESTATE.MenuSetUp);
                Game1.ForceCheckStateSwitch = true;
            }
        }
        

        /// <summary>
        /// This updates all of the little things that are involved with the Device Frame
        /// </summary>
        /// <param name="Offset"></param>
        /// 
        public void UpdateDevice(Vector2 Offset, Player player, float DeltaTime, out bool TryToExit)
        {
            // Defaults to staying open; only a Close press or an allowed shortcut below changes
            // it.
            TryToExit = false;
            
            IconButtonType PressedThis = taskbarmanager.updateTaskBarManager(Offset, player, DeltaTime);
         
            if (PressedThis != IconButtonType.None)
            {
                if (PressedThis == IconButtonType.Close)
                {
                    TryToExit = true;
                }
                else if ((Game1.gamestate == GAMESTATE.HeroSelection && PressedThis == IconButtonType.HeroSelect) ||
                    (Game1.gamestate == GAMESTATE.Journal && PressedThis == IconButtonType.Journal) ||
                    (Game1.gamestate == GAMESTATE.TackleView && PressedThis == IconButtonType.TackleBox) ||
                    (Game1.gamestate == GAMESTATE.FishMap && PressedThis == IconButtonType.FishMap))
                {
                    //do nothing
                }
                else if (GameFlags.CanThisTaskBarShortCutBeTapped(PressedThis))
                {
                    // Records which shortcut was chosen so the code handling the exit knows where
                    // to go next; the device itself only asks to close.
                    ShortCutManager.LastShortCutPressed = PressedThis;
                    TryToExit = true;
                }
            }
            if (DrawBlackOut == true)
            {
                // The overlay is made lazily the first time it is needed: black, with its alpha
                // set up by SetAlpha, then laid out for the current rotation.
                if (DrawBlackOut == true && bg == null)
                {
                    bg = new BGroundPix();
                    bg.SetAllColours(0f/255f,0f/255f,0f/255f);
                    bg.SetAlpha(false, 0.10f, 0, 0.8f);
                    bg.SetPositiinsOnRotate();
                }
                bg.UpdateColours(DeltaTime);
            }
        }

        internal static bool CheckExitButton(Player player)
        {

            return false;
        }


        /// <summary>
        /// This draws the little things involved with the device frame
        /// </summary>
        /// <param name="Offset"></param>
        public void DrawDevice(Vector2 Offset)
        {
            // Fails loudly, since the task bar is made in the constructor and must exist before
            // any draw.
            if (taskbarmanager == null) throw new System.Exception("taskbarmanager DRAW DEVICE IS NULL");

            taskbarmanager.DrawTaskBarManager(Offset);

            if (DrawBlackOut == true)
            {
                // DrawDevice does not create the overlay itself, so UpdateDevice must have run at
                // least once with DrawBlackOut set before the first draw that uses it.
                if (bg == null) throw new System.Exception("BG IN DRAW DEVICE IS NULL");
                bg.DrawBGroundPix(Offset);
            }
            // The frame sprite is drawn last, so it sits over the task bar and overlay.
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vscale);
        }
        
        #endregion
    }
}
