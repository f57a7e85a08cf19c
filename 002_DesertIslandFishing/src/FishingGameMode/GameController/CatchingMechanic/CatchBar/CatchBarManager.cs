/*
 * Runs the reel-in bar for one hooked fish. Each frame the update feeds the player's marker, the
 * line-tension controller and the catch timer, then turns their results into a shake. The shake
 * grows while the marker is off the green zone and no tension is active, and it can cost a spare
 * life or let the fish escape. The constructor must end with SetPositionsOnRotate, once every part
 * exists. Static fields carry bar state and spare lives across instances.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.Tension;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using SEngine.Rendering;
using System.Linq;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar
{
    class CatchBarManager
    {
        CatchBar carcgbar;
        Vector2 Location;
        CatchBarPlayerMarker catchbarmarker;
        CatchTimer.CatchTimerManager circleTimeBar;
        internal static bool IsUsingBar;
        internal static bool IsInGreenZone;
        DualSinOscillator dualsin;
        Vector2 SinOffset;
        float SinMultiplier, Tgt =4;
        internal static float BarLength = 400;
        internal static float BarWidth = 20;
        /// <summary>
        /// Static, so spare lives outlast a single cast until SetLives refills them.
        /// </summary>
        static int Special_Lives_IsOneLess;
        bool HasHitGreenAtLeastOnceThisCatch;
        bool HasSubtractedLifeThisCast;
        CatchBarPerfectCast perfectcatch;
        LineTensionController linetension;
        /// <summary>
        /// Grace timer: set to 0.1 s on every green frame and counted down off green; an escape
        /// needs it below zero.
        /// </summary>
        float ShowRedBar_PostRGreebeforeEscapeTimer;
        TensionRenderer tensionrendere;
        FishingGameMode.CastingMiniGame.CastingBar.Message.MessageFlashManager messageflasher;
        float ShakerSpeed;
        FlyWheel flywheel;
        public CatchBarManager(Player player, FishingGameMode.GameController.CatchingMechanic.CatchCalculator.FishDrop fishdrop)
        {
            // With BarLength 400, Y = 768 - 184 = 584; X is 100 in from the reference screen's
            // right edge.
            Location = new Vector2(Sengine.ReferenceScreenRes.X - 100, 768f - (768f - BarLength) * 0.5f);
            carcgbar = new CatchBar();
            perfectcatch = new CatchBarPerfectCast(player);
            bool IsHighLevel;
            catchbarmarker = new CatchBarPlayerMarker(player, fishdrop, out IsHighLevel);
            circleTimeBar = new CatchTimer.CatchTimerManager(fishdrop, player);
            ShakerSpeed = 1;
           

            IsUsingBar = true;
            dualsin = new DualSinOscillator(20, 30, 2, 3);
            SinMultiplier = 0;
           
            HasHitGreenAtLeastOnceThisCatch = false;
            HasSubtractedLifeThisCast = false;
            messageflasher = new FishingGameMode.CastingMiniGame.CastingBar.Message.MessageFlashManager(player.herocontainer.GetThisFishIsTooStrong(fishdrop.fish.Difficulty) || IsHighLevel);
            linetension = new LineTensionController(fishdrop.fish.GettensionTimerInfo(), player, fishdrop.fish.Strength, fishdrop);
            tensionrendere = new TensionRenderer();
            if (player.livestats.GoodBite)
            {
                carcgbar.DoPerfect();
            }
            // Runs after the flags are cleared and ShakerSpeed is set to 1, because it can
            // overwrite them, and the static lives, through ref; moving it earlier would lose
            // those writes.
            Tgt = player.herocontainer.GetBreakTime(fishdrop.fish.Difficulty, ref HasHitGreenAtLeastOnceThisCatch,ref Special_Lives_IsOneLess, ref ShakerSpeed,player, fishdrop.fish);
            flywheel = new FlyWheel();
            SetPositionsOnRotate();
        }
        internal static void SetLives()
        {
            Special_Lives_IsOneLess = 3;
        }
     
        public bool UpdateCatchBarManager(Player player,float DeltaTime, out bool LineBreak,FishingGameMode.GameController.UI.UIManager uimanager, out bool FishEscaped )
        {
            LineBreak = false;
            FishEscaped = false;
            
            
            if (FlagSettings.UseNewHookGame)
            {
               // GoodBite is cleared as it is used, so one good bite gives exactly one perfect
               // call.
               if(player.livestats.GoodBite)
                {
                    player.livestats.GoodBite = false ;
                    catchbarmarker.DoPerfect();
                    uimanager.Perfect();
                }
                
            }
            else
            {
                if (perfectcatch.UpdateCatchBarPerfectCast(DeltaTime, player))
                {
                    catchbarmarker.DoPerfect();
                    uimanager.Perfect();
                }
            }
            
            bool LE = linetension.UpdateLineTensionController(DeltaTime, player);
            

            float CirclePercent;
            // The marker reads the timer's remaining and starting time before the timer updates,
            // so it sees last frame's values.
            bool InGreenZone = catchbarmarker.UpdateCatchBarPlayerMarker(player, DeltaTime, out CirclePercent, circleTimeBar.TimerRemaining, circleTimeBar.StartingTime, linetension.TensionIsACtive);
            tensionrendere.UpdateTensionRenderer(DeltaTime, linetension.TensionIsACtive, carcgbar, linetension.PercentToLineBreak);
            IsInGreenZone = InGreenZone;
            
            player.livestats.SetDureingFishingGame(InGreenZone, linetension.TensionIsACtive, linetension.PercentToLineBreak);          

             bool WasCaught = circleTimeBar.UpdateCatchTimerManager(InGreenZone, DeltaTime, CirclePercent, player);
            if (WasCaught)
            {
                IsUsingBar = false;
            }

            // SinOffset uses the multiplier from before this frame's increase. With ShakerSpeed 1
            // and Tgt 4, about 4 s off green pushes the multiplier past Tgt.
            if (!InGreenZone && !linetension.TensionIsACtive)
            {
                ShowRedBar_PostRGreebeforeEscapeTimer -= DeltaTime;
                dualsin.UpdateDualSinOscillator(DeltaTime);
                SinOffset = dualsin.CurrentOffset * SinMultiplier;
                SinMultiplier += ShakerSpeed * DeltaTime;
                carcgbar.DoShake();
            }

            if (InGreenZone)
            {
                ShowRedBar_PostRGreebeforeEscapeTimer = 0.1f;// before we reed the fish in, have a timeer for how far away we can be from the box as leway to allow to reel them in
                //a fantasticaly small number to let us still get away with the catch incase of lag.
                SinOffset = Vector2.Zero;
            }
            carcgbar.UpdatwCatchBar(DeltaTime, player.livestats.Perc);
            // In the reel-in tutorial the cap at Tgt keeps the threshold branch below from
            // running, so no life is spent and no escape happens.
            if (TutorialManager.activeTutorial == 
                Tutorials.TutorialType.ReelIn_GetLineIntoFishBar && SinMultiplier > Tgt)
            {
                SinMultiplier = Tgt;
                
            }
            // Example with Tgt 4, ShakerSpeed 1, lives left and green never hit: a life is spent
            // at about 4 s, then the life branch keeps holding until 5.5, so the escape comes at
            // about 5.5 s off green.
            if (SinMultiplier > Tgt)
            {
                // While spare lives remain or one was spent this cast, green has never been hit this
                // catch, and the shake is under 5.5, a life is spent instead of an escape, at most once per cast.
                if ((Special_Lives_IsOneLess >0 || HasSubtractedLifeThisCast) && !HasHitGreenAtLeastOnceThisCatch && SinMultiplier < 5.5f)
                {
                    if (!HasSubtractedLifeThisCast)
                    {
                        HasSubtractedLifeThisCast = true;
                        Special_Lives_IsOneLess--;
                    }
                }
                else if (ShowRedBar_PostRGreebeforeEscapeTimer < 0)
                {
                    // Once green has been hit the life branch is closed, and any frame over Tgt
                    // with the grace timer below zero escapes.
                    FishEscaped = true;
                }
                
                // The 5.6 cap sits above 5.5, so a clamped multiplier fails the life branch.
                if (SinMultiplier>5.6f)// clamp
                {
                    SinMultiplier = 5.6f;
                }
                
                
            }
            if (LE)
            {
                LineBreak = true;
            }
            if (InGreenZone)
            {
                // Green pulls an over-threshold multiplier to just under Tgt, not to zero, so
                // leaving green crosses it again almost at once: after 0.01 s at ShakerSpeed 1.
                if (SinMultiplier > Tgt)
                {
                    SinMultiplier = Tgt - 0.01f;
                }
                HasHitGreenAtLeastOnceThisCatch = true;
            }
            messageflasher.UpdateMessageFlashManager(InGreenZone, catchbarmarker.IsHigherThanZone, DeltaTime);
            flywheel.UpdateFlyWheel(DeltaTime,
                catchbarmarker.AmmountMovedThisFrame, linetension.TensionIsACtive, catchbarmarker.IsHeld);
            // The caught result, LineBreak and FishEscaped are set independently, so more than one
            // can be true in the same frame.
            return WasCaught;
        }

        public void DrawCatchBarManager(Vector2 MasterOffset)
        {

            // All parts share Location, the shake and the caller's offset, so they shake together.
            carcgbar.DrawCatchBar(Location + SinOffset + MasterOffset);
            if (linetension.TensionIsACtive)
            {
                carcgbar.DrawYellowBar(Location + SinOffset + MasterOffset, linetension.PercentToLineBreak);
            }
            else
            {
                catchbarmarker.DrawCatchBarPlayerMarker(Location + SinOffset + MasterOffset);
                // The message takes a fifth of the shake and follows the marker's Y.
                messageflasher.DrawMessageFlashManager(Location + SinOffset * 0.2f + MasterOffset + new Vector2(0, catchbarmarker.Location.Y)); ;

            }
            tensionrendere.DrawTensionRenderer(Location + SinOffset + MasterOffset);

            flywheel.DrawFlyWheel(Location + SinOffset + MasterOffset);
        }

        public void SetPositionsOnRotate()
        {

            messageflasher.SetPositionsOnRotate();
            // BarWidth is static, so this rescale applies to every reader of it.
            BarWidth = OrientationMath.GetScaleToMatchRotation(20, false);
            catchbarmarker.SetPositionsOnRotate();

            carcgbar.SetPositionsOnRotate();
            // Location is set only in the constructor; the timer is placed from its X.
            circleTimeBar.SetPositionsOnROtate(Location.X);
            tensionrendere.SetPositionsOnRotate();
            flywheel.SetPositionsPnRotate();
        }







    }
}
