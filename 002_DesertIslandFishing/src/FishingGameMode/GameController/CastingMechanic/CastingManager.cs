/*
 * Runs the cast phase of a fishing round. InitiateCast arms a new cast, choosing
 * CastingMiniGameManager or the older CastHudRender by FlagSettings.UseNewCast, and starts a lerp
 * from 0 to 1024 that serves as the mini game's vertical draw offset. UpdateCastingManager waits
 * for the cast and returns true on the frame it happens; on the new path it also builds the
 * FishDrop handed back to the caller. The other update methods keep the mini game and the lerp
 * running after the cast or during the hook game. DoCast starts the in-game state, the music and
 * the cast animation.
 */
using DesertIslandFishing.CastingMiniGame;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.GameController.CastingMechanic
{
    class CastingManager
    {
        /// <summary>
        /// Set by InitiateCast; UpdateCastingManager only checks for a cast while it is true.
        /// </summary>
        bool WaitingForCast = false;
        bool HasCast = false;
        CastHudRender castingrenderer;

        CastingMiniGameManager castinggame;

        /// <summary>
        /// Time since UpdateCastingManagerAfterDeath started counting; the lerp waits until this
        /// passes a delay.
        /// </summary>
        float AfterGameCastingTimer = 0;

        /// <summary>
        /// Also created in the constructor, so the update methods can call it before any cast.
        /// </summary>
        LerpHandler_Float lerper;

        public CastingManager()
        {
            this.lerper = new LerpHandler_Float();
        }

        public void InitiateCast(Player player)
        {
            this.lerper = new LerpHandler_Float();
            // The range 0 to 1024 becomes the y offset given to the mini game in
            // DrawCastingManager.
            this.lerper.SetLerp(true, 0, 1024, 3, false);
            AfterGameCastingTimer = 0;
            WaitingForCast = true;
            if (FlagSettings.UseNewCast)
            {
                castinggame = new CastingMiniGameManager(player);
                
            }
            else
            {
                castingrenderer = new CastHudRender();
            }
        }


        public void UpdateCastingManagerAfterDeath(float DeltaTime, Player player)
        {
            AfterGameCastingTimer += DeltaTime;
            float x = 1;
            // Delay before the slide starts: 1 second, or 0.1 in the Tindrag state in landscape.
            if (player.livestats.getfishinggamestate() == FishGameState.Tindrag && SEngine.Orientation.IsLandscape)
            {
                x = 0.1f;
            }
            if (AfterGameCastingTimer > x && lerper != null)
            {
                this.lerper.UpdateLerpHandler(DeltaTime);
            }

            if (castinggame != null)
            {
                this.castinggame.UpdaAfterGame(DeltaTime);
                // Keeps the mini game animating but hides its cursor.
                castinggame.BlockCursorDraw = true;
            }
        }

        public void UpdateWhileHookGameIsOn(float DeltaTime)
        {
            if (castinggame != null)
            {
                this.castinggame.UpdaAfterGame(DeltaTime);
            }
            // Uses GameFlags.ReferencedDeltaTime for the slide rather than the DeltaTime passed
            // in.
            this.lerper.UpdateLerpHandler(GameFlags.ReferencedDeltaTime);
        }

        public bool UpdateCastingManager(Player player, float DeltaTime, ref FishDrop fishdrop, FishData fishdata)
        {
            // Nothing happens and no cast is reported while casting is blocked or a screen fade is
            // visible.
            if (GameFlags.BlockCastingFromUpdatingOrRendering == true || Game1.screenfade.fAlpha != 0)
            {
                return false;
            }

            bool DidCast = false;

            if (WaitingForCast)
            {
                if (FlagSettings.UseNewCast)
                {
                    // Rebuilds the mini game before updating it, and clears the flag so this is
                    // done only once.
                    if (GameFlags.ForceResetCastingGame == true)
                    {
                        this.InitiateCast(player);
                        GameFlags.ForceResetCastingGame = false;
                    }
                    // True when the mini game finishes the cast; x is a throwaway ref argument for
                    // FishDrop.
                    if (this.castinggame.UpdateCastingMiniGameManager(player, DeltaTime) == true)
                    {
                        bool x = false;
                        fishdrop = new FishDrop(player, fishdata, player.livestats.CurrentDepth, 0, ref x, false);
                        player.inventory.CastComplete();
                        // A controller cast skips DoCast here, so this path does not set the
                        // in-game state, start music or play the hero animation; DidCast is still
                        // set below.
                        if (player.livestats.DidCastWithController == false)
                        {
                            DoCast(ref DidCast, player);
                        }
                        this.castinggame.Closecast();
                        DidCast = true;
                    }
                }
                else
                {
                    // Old path: a swipe up or the cast button casts immediately.
                    if (player.player.touchinput.SwipeUp || player.inputmap.CastButtonPressed)
                    {
                        DoCast(ref DidCast, player);
                    }
                }
            }

            if (!FlagSettings.UseNewCast)
            {
                castingrenderer.UpdateCastHudRender(DeltaTime);
            }
            return DidCast;
        }

        void DoCast(ref bool DidCast, Player player)
        {
            DidCast = true;

            // Only the first cast of a game starts music; SkipMusicRestart suppresses that once
            // and is then cleared.
            if (GameFlags.IsInGame == false)
            {
                GameFlags.IsInGame = true;
                if (GameOver.SkipMusicRestart)
                {
                    GameOver.SkipMusicRestart = false;
                }
                else
                {
                    Audio.MusicManager.playsong(Audio.SongTitle.RandomFishingMusic, player, ref Game1.MusicMngr, true, true);
                }
            }
            HasCast = true;
            // The hero's cast animation plays unless another animation overrides it or the cast
            // came from a controller.
            if (player.livestats.animationsynch.OverwriteCastAnimation == false && player.livestats.DidCastWithController == false)
            {
                WorldRenderer.WorldRenderManager.peoplemanager.heromanager[player.PlayerIndex].CastLine(player);
            }
            // Cleared so the controller flag applies to one cast only.
            player.livestats.DidCastWithController = false;
        }

        public void DrawCastingManager(Player player)
        {
            if (Game1.screenfade.fAlpha == 0)
            {
                if (FlagSettings.UseNewCast)
                {
                    if (this.castinggame != null)
                    {
                        // As the lerp value grows, it pushes the mini game further down.
                        castinggame.DrawCastingMiniGameManager(new Vector2(0, lerper.Value), player);
                    }
                }
                else
                {
                    castingrenderer.DrawCastHudRender();
                }
            }
        }
    }
}
