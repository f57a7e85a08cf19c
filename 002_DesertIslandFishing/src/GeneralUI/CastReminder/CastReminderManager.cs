/*
 * Shows a reminder to cast while the player waits to cast. On touch devices it animates a hand
 * along a vertical bar, with a line and swipe text. Once a controller has been used, a
 * ControllerVersion.ContManager takes over the job instead. Activate and DeActivate gate
 * everything through the Active flag; UpdateCastReminderManager advances whichever version is in
 * use each frame, and DrawCastReminderManager draws it. CoolDown is shared by both versions and
 * delays the reminder's return after a touch, and positions are rebuilt whenever the orientation
 * flips.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.GeneralUI.CastReminder
{
    class CastReminderManager
    {
        HandySequencer handysequencer;
        Hand hand;
        SwipeTextMessage text;

        /// <summary>
        /// Screen point where the bar starts, fixed at (300, 400) by SetPositionsOnRotate.
        /// </summary>
        Vector2 BottimePoint;
        /// <summary>
        /// Offset from BottimePoint to the top of the bar; Y is negative so the bar rises, 200 long
        /// in landscape and 100 in portrait.
        /// </summary>
        Vector2 HeightOfBar;
        /// <summary>
        /// Seconds left before the reminder is shown again; a touch sets it to 1, and both input
        /// paths count it down only while the game is in a qualifying state.
        /// </summary>
        float CoolDown;
        LineRendere linerender;
        bool Active = false;
        /// <summary>
        /// Null until a controller has been used; nothing here sets it back to null, so once it
        /// exists the touch reminder is no longer updated or drawn.
        /// </summary>
        ControllerVersion.ContManager contmanager;

        public CastReminderManager()
        {
            handysequencer = new HandySequencer();
            hand = new Hand();
            // The hand starts disabled so nothing animates before Activate resets the sequence.
            handysequencer.Disable(hand);
            text = new SwipeTextMessage();
            linerender = new LineRendere();
            Active = false;
            // Runs before contmanager exists, so only the touch parts and the bar are placed.
            SetPositionsOnRotate();
        }

        public void Activate(Player player)
        {
            // Repeated calls while already active do nothing, so the hand sequence is not
            // restarted mid-animation.
            if (!Active)
            {
                // Here the controller version also needs FlagSettings.UsingController, while
                // UpdateCastReminderManager creates it on HasUsedTheController alone.
                if(player.livestats.HasUsedTheController && contmanager == null && FlagSettings.UsingController )
                { 
                    contmanager = new ControllerVersion.ContManager();
                }

                if (contmanager !=null)
                {
                    contmanager.Reset();
                }

                handysequencer.Reset(hand);
                Active = true;
                text.SetUp();
            }
        }

        public void DeActivate()
        {
            // Only clears the flag; hand, text, line and CoolDown keep their state until the next
            // Activate.
            Active = false;
        }

        public void UpdateCastReminderManager(float DeltaTime, Player player)
        {
            // Checked before Active so positions stay current even while the reminder is off.
            if (SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            if (Active)
            {
                if (contmanager == null && player.livestats.HasUsedTheController)
                {
                    contmanager = new ControllerVersion.ContManager();
                    contmanager.Reset();
                    // Reapplied so the new controller prompt gets positions for the current
                    // orientation.
                    SetPositionsOnRotate();
                }

                if (contmanager != null)
                {
                    // Any vertical left-stick input hides the controller prompt; once the stick is
                    // released it comes back through the CoolDown check below.
                    if (player.inputmap.LStick_Unfiltered.Y != 0)
                    {
                        contmanager.Active = false;
                    }
                    else if (Game1.gamestate == GAMESTATE.Menu || Game1.gamestate == GAMESTATE.FishingGame && player.livestats.CurrentDepth == 0 &&
                        player.livestats.getfishinggamestate() == DesertIslandFishing.FishingGameMode.GameController.FishGameState.WaitingToCasst ||
                        player.livestats.getfishinggamestate() == DesertIslandFishing.FishingGameMode.GameController.FishGameState.CatchResult && FishingGameMode.GameController.GameControllerManager.ResultsDone)
                    {
                        // With CoolDown already at or below zero, an inactive prompt is reset and
                        // shown on the same frame; with CoolDown 0.2 and DeltaTime 0.016 it takes
                        // 13 frames.
                        if (CoolDown > 0 || !contmanager.Active)
                        {
                            CoolDown -= DeltaTime;
                            if (CoolDown <= 0)
                            {
                                contmanager.Reset();
                                contmanager.Active = true;
                            }
                        }
                        contmanager.UpdateContManager(DeltaTime);
                    }
                    else
                    {
                        contmanager.Active = false;
                    }
                }
                else
                {
                    // A non-negative X in the first touch slot means a finger is down, so the
                    // whole touch reminder hides and CoolDown restarts at one second.
                    if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0)
                    {
                        handysequencer.Disable(hand);
                        linerender.Active = false;
                        text.bActive = false;
                        CoolDown = 1.0f;
                    }
                    else
                    {
                        // Again && binds first: fishing game while waiting to cast, or catch
                        // result with results done.
                        if (Game1.gamestate == GAMESTATE.FishingGame && player.livestats.getfishinggamestate() == DesertIslandFishing.FishingGameMode.GameController.FishGameState.WaitingToCasst ||
                            player.livestats.getfishinggamestate() == DesertIslandFishing.FishingGameMode.GameController.FishGameState.CatchResult && FishingGameMode.GameController.GameControllerManager.ResultsDone)
                        {
                            // After a touch the reminder waits out CoolDown, then restarts the
                            // hand sequence and turns the text on in the frame it runs out.
                            if (CoolDown > 0)
                            {
                                CoolDown -= DeltaTime;
                                if (CoolDown <= 0)
                                {
                                    handysequencer.Reset(hand);
                                    text.bActive = true;
                                }
                            }
                            else
                            {
                                if (!linerender.Active)
                                {
                                    linerender.Activate();
                                }

                                // Restarts the sequence once it has reached Inactive, so the hand
                                // keeps looping until the player casts.
                                if (handysequencer.sequencepos == SequencePos.Inactive)
                                {
                                    handysequencer.Reset(hand);
                                }

                                handysequencer.UpdateSequencePos(DeltaTime, hand, text);
                            }
                        }
                    }
                    // These run on every frame of the touch path, including frames where the
                    // reminder was just hidden, and all follow the same VerticalOffset.Y.
                    linerender.UpdateLineRendere(DeltaTime, handysequencer.VerticalOffset.Y);
                    hand.UpdateHand(DeltaTime);
                    text.UpdateSwipeTextMessage(DeltaTime, handysequencer.VerticalOffset.Y);
                }
            }

        }

        public void DrawCastReminderManager()
        {
            // Nothing is drawn while BlockCastingFromUpdatingOrRendering is set.
            if (Active && !GameFlags.BlockCastingFromUpdatingOrRendering)
            {
                if (contmanager != null)
                {
                    contmanager.DrawContManager();
                }
                else
                {

                    linerender.DrawLineRendere(BottimePoint, HeightOfBar);
                    // Component-wise product: with HeightOfBar (0, -200) in landscape and
                    // VerticalOffset.Y 0.5, the hand draws at (300, 300).
                    hand.DrawHand(BottimePoint + (HeightOfBar * handysequencer.VerticalOffset));
                    // The text gets the hand's point and the top of the bar, which is (300, 200)
                    // in landscape.
                    text.DrawSwipeTextMessage(BottimePoint + (HeightOfBar * handysequencer.VerticalOffset), BottimePoint + HeightOfBar);
                }
            }
        }

        private void SetPositionsOnRotate()
        {
            if (contmanager != null)
            {
                contmanager.SetPositionsOnRotate();
            }
            hand.SetPositionsOnRotate();
            text.SetPositionsOnRotate();
            linerender.SetPositionsOnRotate();
            BottimePoint = new Vector2(300.0f, 400.0f);
            if (SEngine.Orientation.IsLandscape)
            {
                HeightOfBar = new Vector2(0.0f, -200.0f);
            }
            else
            {
                HeightOfBar = new Vector2(0.0f, -100.0f);
            }
        }
    }
}
