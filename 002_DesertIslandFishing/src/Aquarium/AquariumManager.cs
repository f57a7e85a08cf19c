/*
 * Runs the aquarium screen. The constructor sets up the aquarium camera and records the camera
 * origin and zoom origin that the next state change should switch to. It then builds the aquarium
 * world, the tank panel manager and the HUD. Each update advances the camera and lets the panel
 * manager work. A tank the world reports is opened in a panel if none is open, the view drags
 * sideways while no panel is open, and the HUD can start the fade back to the menu. Drawing layers
 * the world, then the HUD, then the tank panel on top.
 */
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.PlayerDir;
using SEngine;
using Microsoft.Xna.Framework.Content;
using DesertIslandFishing.Aquarium.Environment;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI;
using DesertIslandFishing.Aquarium.HUD;

namespace DesertIslandFishing.Aquarium
{
    class AquariumManager
    {
        AquariumWorld aquariumWorldManager;
        TankUIManager tankuimanager;
        AquariumHUD HUD;

        public AquariumManager(ContentManager contentmanager, Player player)
        {
            AquaCam.SetAquaCam();

            // These values are read after SetAquaCam has run. The flag asks the next game state
            // change to apply them.
            GameFlags.CameraPosToSwapTo = Sengine.TargetWorldOriginandScale;
            GameFlags.CameraPosZoomOriginToSwapTo = Sengine.ZoomOrigin;
            GameFlags.SwitchCamPosOnGameStateChange = true;

            aquariumWorldManager = new AquariumWorld(contentmanager, player);
            FishingCameraManager.isinaquariam = true;

            tankuimanager = new TankUIManager();

            HUD = new AquariumHUD();
        }

        public void UpdateAquariumManager(Player player, float DeltaTime)
        {
            AquaCam.UpdateCameraManager();
            // This is read before the panel manager updates. A panel that closes this frame
            // therefore still keeps the HUD from reacting until the next frame.
            bool noPanelOpen = tankuimanager.screenstate == TankUIManagerState.None;

            // A true result makes the world rebuild its aquariums from the player's data.
            if (tankuimanager.UpdateTankUIManager(DeltaTime, player))
                aquariumWorldManager.RebuildAquariums(player);

            int scanthis = 0;
            // A result above -1 picks a tank. scanthis is filled through ref and passed with it
            // when the panel opens.
            int change = aquariumWorldManager.UpdateAquariumWorld(DeltaTime, player, ref scanthis);

            if (change > -1)
            {
                if (tankuimanager.screenstate == TankUIManagerState.None) 
                {
                    tankuimanager.ActivateTankUIPanel(change, scanthis, player);
                }
            }

            //This will be the drag update
            if (tankuimanager.screenstate == TankUIManagerState.None)
            {
                // The drag X is negated so the view pans against the finger, clamped between the
                // world's minimum and maximum drag.
                Sengine.WorldOriginandScale.X += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, -player.player.touchinput.DragVectorThisFrame.X,
                    100.0f, aquariumWorldManager.MinimumDrag, aquariumWorldManager.MaximumDrag, Sengine.WorldOriginandScale.X, true);
            }

            // The target X is set to the current X each frame, so it follows the dragged position.
            Sengine.TargetWorldOriginandScale.X = Sengine.WorldOriginandScale.X;

            if (noPanelOpen)
                if (HUD.UpdateAquariumHUD(player))
                {
                    Game1.screenfade.BeginFade(true);
                    Game1.SetNextGameState(GAMESTATE.MenuSetUp);
                }
        }

        public void DrawAquariumManager()
        {
            aquariumWorldManager.DrawAquariumWorld();

            HUD.DrawAquariumHUD();

            tankuimanager.DrawTankUIManager();
        }


    }
}
