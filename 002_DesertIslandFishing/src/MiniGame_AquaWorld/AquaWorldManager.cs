/*
 * Runs the Aqua World mini-game as a state machine that goes TitleScreen, then Game, then Resulrs,
 * then back to TitleScreen. Each update first runs the pilot, camera, world, UI and platforms in
 * every state, and only then checks the state transitions. The camera's per-frame distance is the
 * scroll value shared by world and platforms. Drawing builds layers from back to front: backdrop
 * and trees, pilot, platforms, water, and last the overlay for the current state. titlescreen and
 * aworld are static, so building a new manager replaces them for all instances.
 */
using DesertIslandFishing.MiniGame_AquaWorld.AquaWorld;
using DesertIslandFishing.MiniGame_AquaWorld.Platforms;
using DesertIslandFishing.Audio;
namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class AquaWorldManager
    {
        enum AquaWorldGameState
        {
            TitleScreen,
            Game,
            Resulrs,
            Count
        }
        AquaWorldGameState gamestate;

        /// <summary>
        /// These are static fields: each constructor overwrites the shared instances.
        /// </summary>
        static AquaTitleScreen titlescreen;
        static AWorldManager aworld;
        AquaCam cam;
        UIManager uimanager;
        PilotGuy pilotguy;      
        PlatformManager platforms;

        float WaterHeight;

        GameOverManager gameover;

        public AquaWorldManager(Player player)
        {
            this.gamestate = AquaWorldGameState.TitleScreen;

            aworld = new AWorldManager();

            titlescreen = new AquaTitleScreen();

            MusicManager.BeginFadeOut(0.3f, SongTitle.None);

            this.uimanager = new UIManager();
            this.pilotguy = new PilotGuy();

            this.platforms = new PlatformManager();

            // This must follow the creation of aworld, titlescreen, uimanager and pilotguy,
            // because SetPositionsOnRotate uses all of them.
            SetPositionsOnRotate();

            player.livestats.ResetAquaGame(player);

            uimanager.ResetGame(player);

            cam = new AquaCam();
        }

        public void UpdateAquaWorldManager(float DeltaTime, Player[] players)
        {
            if (SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            // The pilot and platforms are updated even on the title and results screens.
            pilotguy.UpdatePilotGuy(DeltaTime, players[0], platforms);

            // The pilot's world X drives the camera, and the camera's DistanceMovedThisFrame then
            // scrolls both world and platforms.
            cam.UpdateAquaCam(pilotguy.thustmanager.WorldXpos_WorldSpace, pilotguy.vLocation.Y, DeltaTime);
            aworld.UpdateAWorldManager(DeltaTime, cam.DistanceMovedThisFrame);

            uimanager.UpdayeUIManager(players[0]);

            // Each true result from the platforms raises AquaMult by one and plays two sounds.
            if (platforms.UpdatePlatforms(DeltaTime, cam.DistanceMovedThisFrame))
            {
                players[0].livestats.AquaMult++;
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.MessageOpen, 0.5f);
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.MessageNew, 0.5f);
            }

            // These are separate ifs, not else-ifs, so a transition lets the next state's block
            // run in the same frame. For example, a death creates gameover and then updates it at
            // once.
            if (gamestate == AquaWorldGameState.TitleScreen)
            {
                if (titlescreen.UpdateAquaTitleScreen(DeltaTime, players))
                {
                    gamestate = AquaWorldGameState.Game;

                    MusicManager.playsong(SongTitle.aquaworld, players[0], ref Game1.MusicMngr, true);

                    pilotguy.Activate();
                    platforms.Activate();
                }
            }

            if (gamestate == AquaWorldGameState.Game)
            {
                if (pilotguy.IsDead)
                {
                    MusicManager.BeginFadeOut(0.2f, SongTitle.None);

                    gamestate = AquaWorldGameState.Resulrs;
                    // gameover is created only here; drawing and updating in Resulrs depend on it
                    // existing.
                    gameover = new GameOverManager();

                    platforms.GameOver();

                    players[0].livestats.FinishAquaGame(players[0]);
                }
            }

            if (gamestate == AquaWorldGameState.Resulrs)
            {
                if (gameover.UpdateAquaTitleScreen(DeltaTime, players[0]))
                {
                    // A fresh title screen replays the logo pop. SetPositionsOnRotate is needed so
                    // the new logo gets its base scale.
                    titlescreen = new AquaTitleScreen();
                    SetPositionsOnRotate();

                    this.gamestate = AquaWorldGameState.TitleScreen;

                    MusicManager.BeginFadeOut(0.3f, SongTitle.None);

                    players[0].livestats.ResetAquaGame(players[0]);
                    uimanager.ResetGame(players[0]);
                }
            }
        }

        public void DrawAquaWorldManager(Microsoft.Xna.Framework.Vector2 Offset)
        {
            // Backdrop and water are drawn 8 units below the line used for pilot and platforms.
            float WaterOffsetFromCamera = 8;

            aworld.PreDrawAWorldManager(Offset, WaterHeight + cam.YPosOfCamera + WaterOffsetFromCamera);
            this.pilotguy.DrawPilotGuy(Offset, WaterHeight + cam.YPosOfCamera);
            this.platforms.DrawPlatformManager(Offset, WaterHeight + cam.YPosOfCamera);

            // The water is drawn after pilot and platforms, so it covers them.
            aworld.DrawAWorldManager(Offset, WaterHeight + cam.YPosOfCamera + WaterOffsetFromCamera);

            switch (gamestate)
            {
                case AquaWorldGameState.TitleScreen:
                    {
                        titlescreen.DrawAquaTitleScreen(Offset);
                        break;
                    }
                case AquaWorldGameState.Game:
                    {
                        uimanager.DrawUIManager(Offset);
                        break;
                    }
                case AquaWorldGameState.Resulrs:
                    {
                        gameover.DrawAquaTitleScreen(Offset);
                        break;
                    }            
            }
        }
        
        public void SetPositionsOnRotate()
        {
            // This base height is the same in both orientations; the camera's vertical offset is
            // added at draw time.
            WaterHeight = 600;
            
            aworld.SetPositionsORotate();
            this.pilotguy.SetPositionsOnRotate();
            this.uimanager.SetPositionsOnRotate();

            titlescreen.SetPositionsOnRotate();
        }
    }
}
