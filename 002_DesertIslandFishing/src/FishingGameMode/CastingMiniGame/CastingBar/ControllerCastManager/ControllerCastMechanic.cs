/*
 * Turns a left-stick flick into a cast: the stick is pulled down and then pushed up, and the
 * timings of both moves set how deep the line goes. UpdateControllerCastMechanic runs a state
 * machine from Idle to BackSwing to Throw to CastResult, feeding pull-back and throw percentages
 * to the hero animation. When the throw reaches the top, DoCast passes the collected times to a
 * DepthMeassurement and turns its result into a line depth on the player. It also creates the
 * CastResultsRenderer, which the CastResult state updates and DrawThis draws until it reports
 * done.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using System.Runtime.Serialization.Formatters;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager
{
    class ControllerCastMechanic
    {
        PlayerTest playertest;

        float BackSwingTime;
        float UpSwingTime;
        float TotalSwingTime;
        float UpSwingTimeWhenMoving;
        float BackSwingTimeWhenMoving;

        SwingState swingstate;

        /// <summary>
        /// Most extreme stick Y seen in the current phase, the lowest during the back swing and the
        /// highest during the throw; a change of direction is measured against it.
        /// </summary>
        float YLastFrame;

        CastResultsRenderer castresultrenderer;
        internal DepthMeassurement depthcal;

        /// <summary>
        /// Seconds the stick has sat exactly at 0 during the throw; it is not cleared when the
        /// stick moves again.
        /// </summary>
        float HangTime;

        bool HasCast;

        internal ControllerCastMechanic(Player player)
        {
            player.livestats.animationsynch.OverwriteCastAnimation = false;

            Reset(true);
        }

        void Reset(bool BlockAddingPlayerTest)
        {
            swingstate = SwingState.Idle;
            YLastFrame = 0;

            BackSwingTime = 0;
            UpSwingTimeWhenMoving = 0;
            BackSwingTimeWhenMoving = 0;
            UpSwingTime = 0;
            TotalSwingTime = 0;
        }

        /// <summary>
        /// The state checks are separate ifs, not else-ifs, so a state change carries into the next
        /// state's block in the same frame. Returns true only on the frame the cast results finish.
        /// </summary>
        internal bool UpdateControllerCastMechanic(Player player, float DeltaTime, ref bool LockedInToUsingController)
        {
            if (swingstate == SwingState.Idle)
            {
                player.livestats.IsControllerCasting = false;

                // Pulling the stick below -0.2 starts the back swing and the hero's cast
                // animation.
                if (player.inputmap.LStick_Unfiltered.Y < -0.2f)
                {
                    player.livestats.DidCastWithController = true;
                    swingstate = SwingState.BackSwing;

                    HangTime = 0;

                    BackSwingTime = 0;

                    LockedInToUsingController = true;

                    player.livestats.animationsynch.OverwriteCastAnimation = true;

                    WorldRenderer.WorldRenderManager.peoplemanager.heromanager[player.PlayerIndex].CastLine(player);

                    player.livestats.HasUsedTheController = true;
                }
            }

            if (swingstate == SwingState.BackSwing)
            {                
                player.livestats.animationsynch.Cancelled = false;
                player.livestats.IsControllerCasting = true;
                player.livestats.animationsynch.IsPullingBack = true;
                
                BackSwingTime += DeltaTime;
                                
                // Y is negative when pulled down. Each frame the stick goes lower, the new low is
                // stored and counted as moving time, and the first frame it comes back up switches
                // to Throw. YLastFrame starts at 0, so a first reading of -0.3 already counts as
                // moving.
                if (YLastFrame > player.inputmap.LStick_Unfiltered.Y)
                {
                    YLastFrame = player.inputmap.LStick_Unfiltered.Y;                
                    BackSwingTimeWhenMoving += DeltaTime;
                }
                else if (YLastFrame < player.inputmap.LStick_Unfiltered.Y)
                {
                    swingstate = SwingState.Throw;
                    player.livestats.animationsynch.IsPullingBack = false;
                }
                
                if (swingstate != SwingState.Throw)
                {
                    TotalSwingTime += DeltaTime;
                }

                // Example: a stick held at -0.8 gives a pull-back of 0.8.
                player.livestats.animationsynch.PullBackPercent = -YLastFrame;
            }

            if (swingstate == SwingState.Throw)
            {
                UpSwingTime += DeltaTime;
                                
                if (YLastFrame < player.inputmap.LStick_Unfiltered.Y)
                {
                    YLastFrame = player.inputmap.LStick_Unfiltered.Y;
                    UpSwingTimeWhenMoving += DeltaTime;
                }
                else 
                    if
                (player.inputmap.LStick_Unfiltered.Y == 0)
                {
                    HangTime += DeltaTime;
                    // Summed over all zero-stick frames of this throw, so the cast is cancelled
                    // once those frames total more than 0.2 seconds.
                    if (HangTime > 0.2)
                    {
                        ResetToIdle(player);
                    }
                }
                
                TotalSwingTime += DeltaTime;
                
                // DoCast ends with Reset, which sets the state to Idle, so CastResult must be
                // assigned after the call.
                if (player.inputmap.LStick_Unfiltered.Y > 0.9f)
                {
                    DoCast(player);
                    swingstate = SwingState.CastResult;                    
                }

                // Maps stick Y from the range -1..1 onto 0..1; for example, 0.5 gives 0.75.
                player.livestats.animationsynch.ThrowPercent = 0.5f * (player.inputmap.LStick_Unfiltered.Y + 1f);
            }

            if (swingstate == SwingState.CastResult)
            {
                if (Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.TeachShallowCast)
                {
                    // While the shallow cast tutorial is active, the results use the reference
                    // delta time instead of the caller's.
                    DeltaTime = GameFlags.ReferencedDeltaTime;
                }

                if (castresultrenderer.UpdateCastResultsRenderer(DeltaTime, player))
                {
                    HasCast = true;
                    player.livestats.animationsynch.OverwriteCastAnimation = false;

                    return true;
                }
            }

            return false;
        }

        internal void ResetToIdle(Player player)
        {
            player.livestats.animationsynch.Cancelled = true;
            swingstate = SwingState.Idle;
            Reset(true);
            WorldRenderer.WorldRenderManager.peoplemanager.heromanager[player.PlayerIndex].CancelCast();
        }

        void DoCast(Player player)
        {
            // Created on the first cast and reused afterwards.
            if (depthcal == null)
            {
                depthcal = new DepthMeassurement();
            }
            
            depthcal.DoCast(BackSwingTime, UpSwingTime, TotalSwingTime, BackSwingTimeWhenMoving, UpSwingTimeWhenMoving);
            castresultrenderer = new CastResultsRenderer(depthcal);

            // First set to the hero rod's full line length, which the formula below scales down.
            player.livestats.CurrentDepth = player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetLineLength(true, player.herocontainer.GetSelectedHero());

            float XStart = player.GetStartingLineDepthCurrentHero();
            // A starting depth of 0 is treated as 1, so the depth range begins at 1.
            if (XStart == 0)
            {
                XStart = 1f;
            }
            
            // Depth is the start plus Calc percent of the rest of the line: start 1, length 50 and
            // Calc 40 give 1 + 49 * 0.4 = 20.6, stored as 20 by the int cast.
            float LineDepthThisTime = (float)XStart + ((player.livestats.CurrentDepth - XStart) *
                (depthcal.Calc * 0.01f));

            player.stats.LineMax(player.GetLineLenthForCurrentHero(false, player), GameFlags.GetIslandName());
            player.livestats.CurrentDepth = (int)LineDepthThisTime;

            Reset(false);
        }

        internal void DrawThis()
        {
            // The renderer exists once DoCast has run, and CastResult is entered only right after
            // DoCast.
            if (swingstate == SwingState.CastResult)
            {
                castresultrenderer.DrawCastResultsRenderer();
            }
        }
    }
}
