/*
 * Drives the fishing-rod sprite for one player's hero. It loads a frame strip from HeroData for
 * the current AnimationType, steps through it on a timer, and turns the frame index into a source
 * rectangle on a sheet of up to three rows. UpdateRod runs each tick: it reads the player's
 * fishing game state and GameFlags.IsTuggingTheFish to move between cast, wait, bite, pull and
 * snap states, and writes LineHitWater and the depth-blocking flag back into the player's
 * animationsynch. While a cast is being aimed, OverwriteCastAnimation lets pull-back and throw
 * percentages drive the frame instead of time. The rod texture is a static shared by every Rod and
 * set through SetRodTexture, and DrawRod also draws the caught fish at the rod's position.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

using SEngine;
using SEngine.Rendering;


namespace DesertIslandFishing.Heroes
{
    class Rod : SEngine.GameObject
    {
        /// <summary>
        /// Frame count returned by HeroData for whichever animation was loaded last, not only
        /// casting. Each Start or Set method copies it into TotalFrames.
        /// </summary>
        int TotalCastingFrames;
       
        /// <summary>
        /// Number of frames per row on the sheet. UpdateANimationFrame moves to the next row each
        /// time CurrentFrame passes a multiple of this, for at most three rows.
        /// </summary>
        int TotalFramesOnLayerZero;
        /// <summary>
        /// Set false by UpdateANimationFrame or the backward step when a non-looping animation
        /// reaches its end. UpdateRod uses that to chain into the next state.
        /// </summary>
        public bool IsAnimating;

        /// <summary>
        /// Seconds-per-frame threshold: the accumulated Timer must exceed it before CurrentFrame
        /// moves by one.
        /// </summary>
        float FrameRate;
        public AnimationType currentanimationstate;
        Rectangle BaseRect;
        /// <summary>
        /// Time accumulated since the last frame step. It is reset to zero on each step, so any
        /// overshoot is dropped.
        /// </summary>
        float Timer;
        public int CurrentFrame;
        /// <summary>
        /// Length of the running animation. The constructor leaves it at its default until a Start
        /// or Set method copies TotalCastingFrames into it.
        /// </summary>
        int TotalFrames;
        DesertIslandFishing.Post_Data.Hero_Or_FriendName herotype;
        /// <summary>
        /// Both come from HeroData with the frame strip. They decide whether frames count up or
        /// down and whether the end wraps around.
        /// </summary>
        bool ANimationWilLoop, PlayBackwards;

        /// <summary>
        /// Static, so every Rod instance draws with whichever rod sheet SetRodTexture chose last,
        /// including both players' rods.
        /// </summary>
        static Texture2D textureforrod;

        /// <summary>
        /// Multiplied into the draw scale; (-1, 1) mirrors the second player's rod horizontally.
        /// </summary>
        Vector2 ScaleMult;

        /// <summary>
        /// Starts in the Cast state at frame 0 and raises the player's depth-blocking flag.
        /// IsAnimating stays false, so the first UpdateRod call lowers that flag again until
        /// StartCast is called.
        /// </summary>
        public Rod(DesertIslandFishing.Post_Data.Hero_Or_FriendName _herotype, Player player, bool _IsSecondPlayer)
        {
            herotype = _herotype;
            currentanimationstate = AnimationType.Cast;

            player.livestats.animationsynch.BlockDepthAsCastAnimationIsPlaying = true;

            // GetHeroRod returns the first frame's rectangle and fills the frame counts, draw
            // origin, frame rate and play flags through out parameters. Every state change below
            // repeats this call so those fields match currentanimationstate.
            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype,   currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);
               
            CurrentFrame = 0;
            DrawRect = BaseRect;

            // PixelScale starts at 3 in SceneData, so the rod draws at three times its sheet size.
            scale = SceneData.PixelScale;

            ScaleMult = Vector2.One;
            if (_IsSecondPlayer)
            {
                ScaleMult = new Vector2(-1f, 1f);
            }

            
        }

        /// <summary>
        /// Points the shared rod texture at the sheet for the given rod type. Each sheet is loaded
        /// through the ContentManager only while its AssetContainer slot is null and is cached
        /// there, so later calls reuse it. StartingRod's sheet is not loaded here; it is taken from
        /// AssetContainer as it is. A rod type without a case leaves the current texture unchanged.
        /// </summary>
        internal static void SetRodTexture(DesertIslandFishing.Rods.RodType rodtype, Microsoft.Xna.Framework.Content.ContentManager contentmanager)
        {
            switch (rodtype)
            {
                case Rods.RodType.StartingRod:
                    textureforrod = AssetContainer.RodSheet_StartigRod;
                    break;
                case Rods.RodType.BambooRod:
                    if (AssetContainer.RodSheet5_BambooRod == null)
                    {
                        AssetContainer.RodSheet5_BambooRod = contentmanager.Load<Texture2D>("BambooRodSheet");
                    }

                    textureforrod = AssetContainer.RodSheet5_BambooRod;
                    break;
                case Rods.RodType.WoodenRod:

                    if (AssetContainer.RodSheet6_OldRod == null)
                    {
                        AssetContainer.RodSheet6_OldRod= contentmanager.Load<Texture2D>("OldRodRodSheet");
                    }
                    textureforrod = AssetContainer.RodSheet6_OldRod;
                    break;

                case Rods.RodType.AntlerRod:
                    if (AssetContainer.RodSheet7_AntlerRod == null)
                    {
                        AssetContainer.RodSheet7_AntlerRod = contentmanager.Load<Texture2D>("AntlerRodSheet");
                    }

                    textureforrod = AssetContainer.RodSheet7_AntlerRod;
                    break;
                case Rods.RodType.GoodRod:
                    if (AssetContainer.RodSheet2_GoodRod == null)
                    {
                        AssetContainer.RodSheet2_GoodRod = contentmanager.Load<Texture2D>("RodSheet2");
                    }

                    textureforrod = AssetContainer.RodSheet2_GoodRod;
                    break;
                case Rods.RodType.ChestnutRod:
                    if (AssetContainer.RodSheet3_ChestnutRod == null)
                    {
                        AssetContainer.RodSheet3_ChestnutRod = contentmanager.Load<Texture2D>("ChestnutRodSheet");
                    }

                    textureforrod = AssetContainer.RodSheet3_ChestnutRod;
                    break;
                case Rods.RodType.GolfClubRod:
                    if (AssetContainer.RodSheet4_GolfRod == null)
                    {
                        AssetContainer.RodSheet4_GolfRod = contentmanager.Load<Texture2D>("GolfRodSheet");
                    }

                    textureforrod = AssetContainer.RodSheet4_GolfRod;
                    break;
                case Rods.RodType.SuperRod:
                    if (AssetContainer.RodSheet8_SuperRod == null)
                    {
                        AssetContainer.RodSheet8_SuperRod= contentmanager.Load<Texture2D>("SuperRodSheet");
                    }

                    textureforrod = AssetContainer.RodSheet8_SuperRod;
                    break;
            }


        }

        /// <summary>
        /// Shows the first Cast frame as a still pose: the strip is reloaded and DrawRect
        /// recomputed for frame 0, then IsAnimating is forced false so UpdateRod does not advance
        /// it. TotalFrames keeps its previous value.
        /// </summary>
        public void SetStanding()
        {
            currentanimationstate = AnimationType.Cast;
            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype, currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);
                DrawRect = BaseRect;
            CurrentFrame = 0;
            UpdateANimationFrame();
            IsAnimating = false;
        }

        /// <summary>
        /// Begins the cast from frame 0 and raises the depth-blocking flag. UpdateRod lowers the
        /// flag once the cast stops animating, and sets LineHitWater when the cast reaches frame
        /// 20.
        /// </summary>
        public void StartCast(Player player)
        {
            IsAnimating = true;
            currentanimationstate = AnimationType.Cast;
            player.livestats.animationsynch.BlockDepthAsCastAnimationIsPlaying = true;

            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype, currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);

            TotalFrames = TotalCastingFrames;

            CurrentFrame = 0;
            DrawRect = BaseRect;
            
        }

        /// <summary>
        /// Plays the Catch animation from frame 7 and hands that same start frame to
        /// FishCatchManager. UpdateRod then keeps the fish in step through SetCatchFrame on every
        /// frame change.
        /// </summary>
        public void StartCatch(DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator.FishDrop fishdrop)
        {
            currentanimationstate = AnimationType.Catch;
            IsAnimating = true;

            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype, currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);

            TotalFrames = TotalCastingFrames;

            CurrentFrame = 7;//start frame

            DrawRect = BaseRect;

            DesertIslandFishing.FishingGameMode.FishCatch.FishCatchManager.StartCatch(fishdrop, CurrentFrame);
        }

        /// <summary>
        /// Called from UpdateRod once the game state is WaitingForBite and the previous animation
        /// has stopped.
        /// </summary>
        public void StartWaitForBite()
        {
            currentanimationstate = AnimationType.WaitingForBite;
            IsAnimating = true;
            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype, currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);

            TotalFrames = TotalCastingFrames;

            CurrentFrame = 0;//start frame

            DrawRect = BaseRect;

        }

        /// <summary>
        /// Enters the bite animation from frame 0. Used when a bite first starts and when a
        /// pull-to-bite transition has finished.
        /// </summary>
        void SetFishBiting()
        {
            currentanimationstate = AnimationType.Catch_FishBite;
            IsAnimating = true;
            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype, currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);

            TotalFrames = TotalCastingFrames;

            CurrentFrame = 0;//start frame

            DrawRect = BaseRect;
        }


        /// <summary>
        /// Starts the bite-to-pull transition. If the pull-to-bite transition is still under way,
        /// the frame index is kept so the reversal continues from the pose on screen; from any
        /// other state it starts at frame 0. DrawRect is refreshed at once so the new strip shows
        /// this tick.
        /// </summary>
        void SwitchFromBiteToPull()
        {

            int StartIndex = 0;

            if (currentanimationstate == AnimationType.Catch_SwitchingFromPullToBite)
            {
                StartIndex = CurrentFrame;
            }

            currentanimationstate = AnimationType.Catch_SwitchingFromBiteToPull;
            IsAnimating = true;
            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype, currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);

            TotalFrames = TotalCastingFrames;

            CurrentFrame = StartIndex;//start frame

            DrawRect = BaseRect;

            UpdateANimationFrame();
        }

        /// <summary>
        /// Enters the pulling animation from frame 0 once the bite-to-pull transition has finished.
        /// </summary>
        void SetPulling()
        {
            currentanimationstate = AnimationType.Catch_Pulling;
            IsAnimating = true;
            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype, currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);

            TotalFrames = TotalCastingFrames;

            CurrentFrame = 0;//start frame

            DrawRect = BaseRect;
        }

        /// <summary>
        /// Plays the snap animation from frame 0. When it stops, UpdateRod returns the rod to
        /// SetStanding.
        /// </summary>
        public void SetLineSnap()
        {
            currentanimationstate = AnimationType.Snap;
            IsAnimating = true;
            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype, currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);

            TotalFrames = TotalCastingFrames;

            CurrentFrame = 0;//start frame

            DrawRect = BaseRect;
        }

        public void TransitionToPulling()
        {
        }

        /// <summary>
        /// Starts the pull-to-bite transition, choosing its start frame from the state it leaves.
        /// </summary>
        void SwitchFromPullToBite()
        {

            int StartIndex = 0;

            bool UseCurrentFrame = false;

            if (currentanimationstate == AnimationType.Catch_SwitchingFromPullToBite)
            {
                StartIndex = CurrentFrame - 1;

                UseCurrentFrame = true;
            }

            if (currentanimationstate == AnimationType.Catch_SwitchingFromBiteToPull)
            {
                StartIndex = CurrentFrame;//overwrite 
            }

            

            currentanimationstate = AnimationType.Catch_SwitchingFromPullToBite;
            IsAnimating = true;
            BaseRect = DesertIslandFishing.Heroes.HeroData.GetHeroRod(herotype, currentanimationstate,
                out TotalCastingFrames, out TotalFramesOnLayerZero, out this.DrawOrigin, out FrameRate,
                out ANimationWilLoop, out PlayBackwards);

            TotalFrames = TotalCastingFrames;

            CurrentFrame = StartIndex;//start frame

            // Only a restart of this same transition keeps a position, one frame back from the
            // current one. Coming from pulling or bite-to-pull, the frame is set to the last one,
            // for example 5 for a six-frame strip.
            if (UseCurrentFrame)
            {
                CurrentFrame = StartIndex;
            }
            else
            {
                CurrentFrame = TotalFrames - 1;
            }

            DrawRect = BaseRect;

            UpdateANimationFrame();

        }

        /// <summary>
        /// Advances the rod by one tick and returns true only when CurrentFrame stepped. State
        /// changes come first, then the timer advances. The order matters: each state switch sets
        /// IsAnimating true, so the end-of-transition checks below cannot fire on the same tick as
        /// the switch.
        /// </summary>
        public bool UpdateRod(float DeltaTime, Player player, Microsoft.Xna.Framework.Content.ContentManager contentmanager)
        {

            // The depth block lasts only while the rod animates; once the animation stops it is
            // released here.
            if (player.livestats.animationsynch.BlockDepthAsCastAnimationIsPlaying && !IsAnimating)
            {
                player.livestats.animationsynch.BlockDepthAsCastAnimationIsPlaying = false;
            }

            bool hasFrameChanged = false;

            // On a rod change, the texture is reselected from the rod index stored for the
            // currently selected hero.
            if (player.livestats.JustSwitchedRod)
            {//just refreshes the texture
                player.livestats.JustSwitchedRod = false;

                SetRodTexture((DesertIslandFishing.Rods.RodType)player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetCurrentHerosRodIndex(player), contentmanager);
            }

            // Waiting for a bite starts only after the previous animation has stopped, so the cast
            // is not cut short. When catching begins while the rod is still waiting, the bite
            // animation replaces the wait.
            if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.WaitingForBite
                && this.currentanimationstate != AnimationType.WaitingForBite
                && !IsAnimating)
            {
                StartWaitForBite();
            }
            else
                if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.Catching &&
                    this.currentanimationstate == AnimationType.WaitingForBite)
                {
                    currentanimationstate = AnimationType.Catch_FishBite;
                    SetFishBiting();
                }

            if (currentanimationstate == AnimationType.Snap)
            {
                if (!IsAnimating)
                {
                    SetStanding();
                }
            }

            // While catching, tugging moves the rod toward the pull pose and letting go moves it
            // back toward the bite pose. Each direction is entered only from the bite or pull
            // state, or the transition it reverses.
            if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.Catching)
            {
                //get anim type
                if (GameFlags.IsTuggingTheFish)
                {
                    //should be pulling frame
                    if (currentanimationstate == AnimationType.Catch_FishBite || currentanimationstate == AnimationType.Catch_SwitchingFromPullToBite)
                    {
                        SwitchFromBiteToPull();
                    }
                }
                else
                {
                    if (currentanimationstate == AnimationType.Catch_Pulling || currentanimationstate == AnimationType.Catch_SwitchingFromBiteToPull)
                    {
                        SwitchFromPullToBite();
                    }
                }

               
                // A transition that has finished settles into its steady state: pull-to-bite into
                // biting, bite-to-pull into pulling.
                if (currentanimationstate == AnimationType.Catch_SwitchingFromPullToBite 
                    && IsAnimating == false)
                {
                    SetFishBiting();
                }
                else if (currentanimationstate == AnimationType.Catch_SwitchingFromBiteToPull 
                    && IsAnimating == false)
                {
                    SetPulling();
                }

            }


            //override the animation
            if (IsAnimating)
            {
                // While the cast is being aimed, time is ignored and the frame follows the input:
                // pull-back maps 0..1 to frames 0..12, and throw maps to frames 12..20. Adding
                // FrameRate + 0.01 guarantees Timer passes FrameRate, so one frame steps per tick
                // while the rod is behind the target. For example, PullBackPercent 0.5 gives
                // target 6: at frame 4 the frame becomes 5, and at frame 6 it holds.
                if (player.livestats.animationsynch.OverwriteCastAnimation)
                {
                    DeltaTime = 0;
                    if (player.livestats.animationsynch.IsPullingBack)
                    {
                        if ((int)(12* player.livestats.animationsynch.PullBackPercent) > CurrentFrame)
                        {
                            Timer += (FrameRate + 0.01f);
                        }
                    }
                    else
                    {
                        if ((int)(8* player.livestats.animationsynch.ThrowPercent) + 12 > CurrentFrame)
                        {
                            Timer += (FrameRate + 0.01f);
                        }
                    }
                }

                Timer += DeltaTime;


                // Strict comparison: with FrameRate 0.1 and 0.04-second ticks, Timer reads 0.04,
                // 0.08, then 0.12, so the frame steps on the third tick.
                if (Timer > FrameRate)
                {

                    // Backward strips count down and stop at frame 0 unless they loop. Forward
                    // strips count up, and UpdateANimationFrame handles their end.
                    if (PlayBackwards)
                    {
                        CurrentFrame--;

                        if (CurrentFrame <= 0 
                            && PlayBackwards
                            && !ANimationWilLoop)
                        {

                            if(!ANimationWilLoop)
                            {
                                CurrentFrame = 0;
                                IsAnimating = false;
                            }
                            else
                            CurrentFrame = TotalFrames;
                        }

                    }
                    else
                    {
                        CurrentFrame++;
                    }
                    Timer = 0f;
                    UpdateANimationFrame();


                    hasFrameChanged = true;

                    // Keeps the fish animation in step with the rod's catch frame and scale.
                    if (currentanimationstate == AnimationType.Catch)
                    {
                        DesertIslandFishing.FishingGameMode.FishCatch.FishCatchManager.SetCatchFrame(CurrentFrame, scale);
                    }
                   
                    // Frame 20 is also the highest frame the throw override can reach, since
                    // (int)(8 * 1) + 12 = 20 must exceed CurrentFrame for a step.
                    if (currentanimationstate == AnimationType.Cast && CurrentFrame == 20)
                    {
                        player.livestats.animationsynch.LineHitWater = true;
                    }
                        
                }

            }


            return hasFrameChanged;

        }

        /// <summary>
        /// Maps CurrentFrame to a source rectangle on a sheet of up to three rows, each
        /// TotalFramesOnLayerZero frames long, with a 1-pixel gap between frames and between rows.
        /// For example, with 8 frames per row and frame 10: ad2 = 8, so X = BaseRect.X + 2 * (Width
        /// + 1) and Y = BaseRect.Y + Height + 1. Frames past the third row keep moving right along
        /// it.
        /// </summary>
        void UpdateANimationFrame()
        {
            int ad2 = 0;
            if (CurrentFrame >= TotalFramesOnLayerZero)
            {
                ad2 = TotalFramesOnLayerZero;//first starts on 0;
            }

            if (CurrentFrame >= TotalFramesOnLayerZero * 2)
            {
                ad2 = TotalFramesOnLayerZero * 2;
            }

            DrawRect.X = BaseRect.X +
                (BaseRect.Width + 1) * (CurrentFrame - ad2);

            DrawRect.Y = BaseRect.Y;

            if (ad2 == TotalFramesOnLayerZero)
            {//second set of frames
                DrawRect.Y = BaseRect.Y + (BaseRect.Height + 1);
            }

            if (ad2 == TotalFramesOnLayerZero * 2)
            {//last row
                DrawRect.Y = BaseRect.Y + (BaseRect.Height * 2 + 2);
            }


            // At the last frame of a forward strip, a looping animation sets CurrentFrame to -1,
            // so the next increment shows frame 0 while the last frame stays drawn this step. A
            // non-looping animation stops on that last frame.
            if (CurrentFrame >= TotalFrames-1 && !PlayBackwards)
            {
                if (ANimationWilLoop)
                {
                    CurrentFrame = -1;
                    return;
                }
                else
                {
                    IsAnimating = false;
                }
            }
        }

      
        /// <summary>
        /// Draws the rod at the hero's position, mirrored for the second player, then draws the
        /// fish from FishCatchManager at the same location.
        /// </summary>
        public void DrawRod(Vector2 HeroLocation)
        {
            vLocation = HeroLocation;

            WorldOffsetDraw(AssetContainer.pointspritebatch, textureforrod
               , vLocation, this.scale * ScaleMult, this.Rotation);

            DesertIslandFishing.FishingGameMode.FishCatch.FishCatchManager.DrawFish(vLocation);
        }
    }
}
