/*
 * Runs the touch and controller cast for one fishing turn and reports when the cast has ended.
 * Each frame UpdateCastingMiniGameManager first handles the blocking conditions, then lets
 * ControllerCastMechanic try to finish the cast, and otherwise tracks a touch drag itself. It
 * feeds the drag points to CastingBarPiecesManager, which owns the bar chunks and measures
 * accuracy. On release, the drag time and bar accuracy become player.livestats.CurrentDepth, and a
 * shallow-cast tutorial can void the cast and rebuild everything through SetUp. Drawing follows
 * the same flags, hiding the bar while input is blocked or no finger is down.
 */
using System;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar;
using SEngine;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Tutorials.Individual;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.TutorialHelper;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager;
/*
 * Take input, tell the status and line depth and hand over to draw the casting bar.
 * Also tell cast if it is done.
 */
namespace DesertIslandFishing.CastingMiniGame
{
    class CastingMiniGameManager
    {
        /// <summary>
        /// Rebuilt in SetUp, so it matches the line length and chunk size of the hero selected at
        /// that moment.
        /// </summary>
        CastingBarPiecesManager castingpieces;
        bool DragStarted;
        /// <summary>
        /// Seconds since the current drag began. It is compared against PerfectDragTime and
        /// MaxDragRIme both for the colour fade and for the final depth.
        /// </summary>
        float DragTime;
        Vector3 CurrentColour;
        Vector3 BlueBarColour;
        float PerfectDragTime;
        float MaxDragRIme;
        float PercentBlend;
        /// <summary>
        /// Offset added to every touch so the first touch point lines up with the bottom of the
        /// bar. It stays zero unless FlagSettings.UseDragOffsetOnCast is set.
        /// </summary>
        Vector2 StartPoint;
        TouchPoint touchpoint;
        bool Holding;

        /// <summary>
        /// Written by ControllerCastMechanic through a ref argument. While it is true, the touch
        /// path is skipped in both update and draw.
        /// </summary>
        bool LockedInToUsingController;
        /// <summary>
        /// Static so other classes can see that the bar depth has reached at least 1 during this
        /// drag. It is reset in SetUp.
        /// </summary>
        internal static bool HasDraggedEnoughForNoReturn;
        FishingGameMode.GameController.CastingMechanic.ControllerCasting controlcaster;
        Vector2 DRawOffsetForGame;

        bool BlockDraw;
        /// <summary>
        /// Set when a press arrives during a blocked frame, so that press cannot start a drag
        /// later. It is cleared only once the finger is lifted.
        /// </summary>
        bool WaitForRleaseBeforeReTap;
        public bool BlockCursorDraw;
        float YStickPos;
        ControllerCastMechanic controllerCasting;
        public CastingMiniGameManager(Player player)
        {
            SetUp(player);
        }
        /// <summary>
        /// Resets every piece of cast state; it runs from the constructor and again whenever a
        /// tutorial cast is voided. SetPositionsOnRotate is called only after castingpieces and
        /// touchpoint exist, because it forwards to both.
        /// </summary>
        void SetUp(Player player)
        {
            this.Holding = false;
            this.castingpieces = new CastingBarPiecesManager(player);
            DragStarted = false;
            CurrentColour = ColourData.CastingBarGreen;
            BlueBarColour = ColourData.CastingBarBluePerfect;
            touchpoint = new TouchPoint();
            SetPositionsOnRotate();
            {
                // The perfect and maximum drag times come from the rod info entry for the selected
                // hero, indexed by that hero's current rod.
                PerfectDragTime = player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetSafeTime(player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetCurrentHerosRodIndex(player));
                MaxDragRIme = player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetMaxTime(player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetCurrentHerosRodIndex(player));
            }
            PercentBlend = 0;
            HasDraggedEnoughForNoReturn = false;
            BlockCursorDraw = false;
            this.controllerCasting = new ControllerCastMechanic(player);
        }
        public void UpdaAfterGame(float DeltaTime)
        {
            castingpieces.UpdateAFterGame(DeltaTime);
        }

        /// <summary>
        /// Returns true only on the frame the cast finishes, from either the controller path or the
        /// touch path. Every early exit returns false and leaves the cast running.
        /// </summary>
        public bool UpdateCastingMiniGameManager(Player player, float DeltaTime)
        {
            // After a UI icon tap the cast is abandoned and the game moves back to cast setup. The
            // flag stays set while the first touch is still down, so the same press is not read as
            // a drag.
            if(player.livestats.TouchedAnIcon == true)
            {
                BlockDraw = true;
                player.livestats.TouchedAnIcon = player.player.touchinput.MultiTouchTouchLocations[0].X > 0;
                player.livestats.SetFishingGamestate(FishingGameMode.GameController.FishGameState.SwitingToCastSetUp);
                return false;
            }
            if (GameFlags.BlockInputOnCastGame == true || GameFlags.BlockCastingFromUpdatingOrRendering == true || Game1.gamestate != GAMESTATE.FishingGame)
            {
                // A positive X marks a tap this frame. Remembering it stops that press from
                // starting a drag once the block lifts.
                if(player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    WaitForRleaseBeforeReTap = true;
                }
                else
                {
                    WaitForRleaseBeforeReTap = false;
                }
                return false;
            }
            BlockDraw = false;
            Holding = false;
            if(Orientation.RotationFlippedThisFrame == true)
            {
                SetPositionsOnRotate();
            }
            if (FlagSettings.UsingController == true && TeachShallowCast.IsOnFirstMessage_BlockControllerCast == false)
            {
                // Either flag makes the controller use the shared reference delta time instead of
                // this frame's.
                if (GameFlags.UseRefDeltaTimeForHero == true || TeachShallowCast.CopyDeltaTimeForController == true)
                {
                    DeltaTime = GameFlags.ReferencedDeltaTime;
                }
                
                bool ControllerCast = this.controllerCasting.UpdateControllerCastMechanic(player, DeltaTime, ref LockedInToUsingController);
                if (ControllerCast == true)
                {
                    // In the shallow-cast tutorial, a controller cast of depth 5 or more counts as
                    // a failure. The bar and the controller mechanic are rebuilt and the cast does
                    // not end.
                    if (TutorialManager.activeTutorial == TutorialType.TeachShallowCast && player.livestats.CurrentDepth >= 5)
                    {
                        TeachShallowCast.PlayerScrewedUp = true;
                        TutorialCastRenderer.IsFucked = true;
                        SetUp(player);
                        this.controllerCasting.ResetToIdle(player);
                        ControllerCast = false;
                        return false;
                    }
                    return true;
                }
            }
            if (LockedInToUsingController == false)
            {
                bool Fail = false;
                bool ReturnTrueNow = false;
                UpdateTouchInput(player, DeltaTime, ref Fail, ref ReturnTrueNow);
                if (Fail == true)
                {
                    return false;
                }
                else if (ReturnTrueNow == true)
                {
                    return true;
                }
                // The previous point is the current one minus this frame's drag vector, both
                // shifted by StartPoint, so the chunks can test the segment the finger swept.
                castingpieces.UpdateCastingBarPiecesManager(player,player.player.touchinput.DragActive, player.player.touchinput.TouchLocation + StartPoint, player.player.touchinput.TouchLocation + StartPoint - player.player.touchinput.DragVectorThisFrame, DeltaTime);
				touchpoint.UpdateTouchPoint(player.player.touchinput.TouchLocation + StartPoint);
            }

            castingpieces.UpdateCastingFTutorial();

            // A negative X in the first touch slot means no finger is down. The bar is hidden
            // then, and also while waiting for a release.
            if(player.player.touchinput.MultiTouchTouchLocations[0].X < 0 || WaitForRleaseBeforeReTap == true)
            {
                BlockDraw = true;
            }
            return false;
        }
        /// <summary>
        /// Handles one frame of touch drag; its ref flags tell the caller to return false (tutorial
        /// failure) or true (cast finished). There are three cases: a fresh press starts a drag, a
        /// pending release wait is cleared, or a running drag is timed and checked for release.
        /// </summary>
        void UpdateTouchInput(Player player, float DeltaTime, ref bool ReturnFalseNow, ref bool ReturnTrueNow)
        {
            if (player.player.touchinput.TouchLocation.X > 0 && DragStarted == false)
            {
                if(WaitForRleaseBeforeReTap == false)
                {
                    DragTime = 0;
                    DragStarted = true;
                    if (FlagSettings.UseDragOffsetOnCast)
                    {
                        // Maps the touch onto the bar's bottom point: adding this offset to the
                        // touch location gives CastingBarPiecesManager.StartPoint.
                        StartPoint = CastingBarPiecesManager.StartPoint - player.player.touchinput.TouchLocation;
                    }
                    Holding = true;
                    
                    CurrentColour = ColourData.CastingBarGreen;
                    
                    BlueBarColour = ColourData.CastingBarBluePerfect;
                    castingpieces.SetNewColour(CurrentColour, BlueBarColour);
                }
            }
            else if(WaitForRleaseBeforeReTap == true)
            {
                // Reached when no fresh press is taking place. A press held through a blocked
                // frame must be lifted here before the next press can start a drag.
                WaitForRleaseBeforeReTap = false;
            }
            else if (DragStarted == true)
            {
                Holding = true;
                DragTime += DeltaTime;
                if (castingpieces.Depth >= 1)
                {
                    HasDraggedEnoughForNoReturn = true;
                    TutorialCastRenderer.Depth = castingpieces.Depth;
                }
                // The cast ends when the finger lets go after the bar depth has moved at least one
                // unit past the starting depth. Shorter drags are discarded below once the touch
                // ends.
                if (castingpieces.Depth - castingpieces.StartingDepth >= 1 && !player.player.touchinput.DragActive)
                {
                    if(FlagSettings.NewCastTimeBased == true)
                    {
                        float Extra = 0;
                        {
                            // Bar accuracy from 0 to 1. GetCastingAccuracy also refreshes
                            // castingpieces.Depth and CurrentAccuracy.
                            Extra = castingpieces.GetCastingAccuracy();
                        }
                        // 2 if you took too long to drag then it makes it worse
                        if (DragTime > PerfectDragTime)
                        {
                            // Example: with PerfectDragTime 1, MaxDragRIme 2, DragTime 2 and
                            // accuracy 0.8, the drag is 1 second over, so Extra = (1 - 1/2) * 0.8
                            // = 0.4.
                            DragTime -= PerfectDragTime;
                            Math.Min(DragTime, MaxDragRIme);
                            Extra = (1-(DragTime / MaxDragRIme)) * castingpieces.CurrentAccuracy;
                        }

                        // An overrun greater than MaxDragRIme makes Extra negative. It is clamped
                        // to 0 here, which then gives the minimum depth below.
                        if(Extra < 0)
                        {
                            Extra = 0;
                        }

                        // Depth starts from the full line length, and only the span beyond the
                        // starting depth is scaled by Extra: a line of 55, a starting depth of 10
                        // and Extra 0.4 give 10 + (int)18 = 28.
                        player.livestats.CurrentDepth = player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetLineLength(true, player.herocontainer.GetSelectedHero());
                        float DepthToLoseFromPerfect =((float)player.livestats.CurrentDepth - (float)castingpieces.StartingDepth) * Extra;
                        player.livestats.CurrentDepth = castingpieces.StartingDepth + (int)DepthToLoseFromPerfect;

                        // Keeps the cast at least one unit past the starting depth, so an Extra of
                        // 0 still yields StartingDepth + 1.
                        if (player.livestats.CurrentDepth <= castingpieces.StartingDepth)
                        {
                            player.livestats.CurrentDepth = castingpieces.StartingDepth + 1;
                        }
                        // A voided tutorial cast returns before the line stat is recorded and
                        // before ReturnTrueNow is set.
                        if (UpdateTutorial(player, ref ReturnFalseNow) == true)
                        {
                            return;
                        }
                        player.stats.LineMax(player.GetLineLenthForCurrentHero(false, player),GameFlags.GetIslandName());
                    }
                    else
                    {
                        if(!player.player.touchinput.DragActive)
                        {
                            player.livestats.CurrentDepth = castingpieces.Depth;
                        }
                    }


                    ReturnTrueNow = true;
                    return;
                }
                // Lifting the finger before the release condition above is met drops the drag and
                // its offset, so the next press starts over.
                if (player.player.touchinput.TouchLocation.X < 0)
                {
                    DragStarted = false;
                    DragTime = 0;
                    StartPoint = new Vector2(0, 0);

                }
                UpdateTimeOut();
            }
        }
        /// <summary>
        /// Returns true when the shallow-cast tutorial voids the cast. In that tutorial the raw bar
        /// depth replaces the computed one before the limit of 5 is checked, and SetUp rebuilds the
        /// bar for a retry.
        /// </summary>
        bool UpdateTutorial(Player player, ref bool ReturnFalseNow)
        {
            if (GameFlags.BlockProgressFromCastingStateForTutorial == true)
            {
                if (TutorialManager.activeTutorial == TutorialType.TeachShallowCast)
                {
                    player.livestats.CurrentDepth = castingpieces.Depth;
                }
                if (player.livestats.CurrentDepth >= 5)
                {
                    TeachShallowCast.PlayerScrewedUp = true;
                    TutorialCastRenderer.IsFucked = true;
                    SetUp(player);
                    ReturnFalseNow = true;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Fades the bar from green toward red once the drag outlasts PerfectDragTime, reaching
        /// full red after a further MaxDragRIme. Example: PerfectDragTime 1, MaxDragRIme 2 and
        /// DragTime 2 give 0.5, halfway. Colours are pushed to the chunks only when the fraction
        /// changes.
        /// </summary>
        void UpdateTimeOut()
        {
            if (DragTime > PerfectDragTime)
            {
                float NewPercent = PercentBlend;
                if ((DragTime - PerfectDragTime) > MaxDragRIme)
                {
                    NewPercent = 1;
                }
                else
                {
                    NewPercent = ((DragTime - PerfectDragTime) / MaxDragRIme);
                }
                if (NewPercent != PercentBlend)
                {
                    PercentBlend = NewPercent;
                    CurrentColour = ColourData.CastingBarGreen;
                    CurrentColour = MathStuff.BlendVector3(ColourData.CastingBarGreen, ColourData.CastingBarRed, PercentBlend);

                    BlueBarColour = ColourData.CastingBarBluePerfect;
                    BlueBarColour = MathStuff.BlendVector3(ColourData.CastingBarBluePerfect, ColourData.CastingBarBluePerfectRed, PercentBlend);
                    castingpieces.SetNewColour(CurrentColour, BlueBarColour);
                }
            }
        }
        public void Closecast()
        {
        }
        /// <summary>
        /// The controller mechanic draws before any block check, so its visuals show even when the
        /// bar is hidden.
        /// </summary>
        public void DrawCastingMiniGameManager(Vector2 Offset, Player player)
        {
            controllerCasting.DrawThis();
            if (GameFlags.BlockCastingFromUpdatingOrRendering == true || BlockDraw == true || GameFlags.HackBlockCastDraw == true)
            {
                return;
            }
            
            if (LockedInToUsingController == false)
            {
                castingpieces.DrawCastingBarPiecesManager(DRawOffsetForGame + Offset);
                if (FlagSettings.UseDragOffsetOnCast)
                {
                    // The cursor sprite appears only while a touch drag is being held.
                    if(Holding == true || LockedInToUsingController == true)
                    {
						if ( BlockCursorDraw == false)
						{
							touchpoint.DrawTouchPoint(DRawOffsetForGame + Offset,player);
						}
                    }
                }

            }
        }
        /// <summary>
        /// Repositions the bar and cursor for the current orientation and picks the draw offset:
        /// (0,-150) in landscape and (80,-40) in portrait.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            castingpieces.SetPositionsOnRotate();
            touchpoint.SetPositionsOnRotate();
            DRawOffsetForGame = new Vector2(0,-150);
            if(Orientation.IsLandscape == false)
            {
                DRawOffsetForGame = new Vector2(80, -40);
            }
        }
    }
}
