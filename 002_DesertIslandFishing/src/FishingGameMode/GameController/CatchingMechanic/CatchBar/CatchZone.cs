/*
 * Builds and moves the green target zone of the catch bar. The constructor sizes it from fish
 * width, player accuracy, hook and hero bonuses, places it inside the bar with a grace gap at the
 * -BarLength end, and adds up to three nested perfect bands. CheckZone turns a marker Y position
 * into a score multiplier of 1, 2, 3 or 5. Each frame UpdateCatchZone shrinks the bands with the
 * remaining time, takes speed, direction, pauses and wobble from Eraticness, moves and bounces the
 * zone between its bounds, and lets BarScaler reshape its height.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar.BarBehaviours;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar
{
    class CatchZone : GameObject
    {
        private Vector2 Vscale;
        private Vector2 PerfectZoneScale;
        private Vector2 PerfectZoneScaleTwo;
        private Vector2 PerfectZoneScaleThree;
        public GameObject PerfectZone;
        private bool UsePefectZone2;
        private bool UsePerfectZone3;
        public GameObject PerfectZoneTwo;
        public GameObject PerfectZoneThree;

        private float MinPos;
        private float MaxPos;

        /// <summary>
        /// Static, so this flag is shared by every CatchZone; BarScaler sets it, and
        /// UpdateCatchZone clears it after recomputing the band widths.
        /// </summary>
        private static bool ForceCheck;

        private float ScrollDirection;
        private float ScrollSpeed;

        public float FullLengthOfZone;

        private Eraticness eraticness;

        private float BarMovementLastFrame;
        public float MaximumMovementOfBarLastFrame;

        private BarScaler barscaler;

        public bool WasOnGreenLastFrame;

        public CatchZone(FishDrop fishdrop, Player player)
        {
            WasOnGreenLastFrame = false;

            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();

            SetAllColours(0.2f, 1.0f, 0.2f);

            SetAlpha(0.8f);

            // Zone height comes from fish width. Under UseAlsaraBalancing the width is used
            // directly; otherwise it is a percentage of the bar, so width 20 on a bar 400 long
            // gives 80.
            if (FlagSettings.UseAlsaraBalancing == true)
            {
                Vscale = new Vector2(CatchBarManager.BarWidth, fishdrop.fish.Width);
            }
            else
            {
                Vscale = new Vector2(CatchBarManager.BarWidth, (float)CatchBarManager.BarLength * (fishdrop.fish.Width * 0.01f));
            }
            GetPlayerAccuracyMultiplier(player, fishdrop.fish);
            // Fish deeper than 1000 get a fixed fifth of the bar, replacing the accuracy-scaled
            // size.
            if (fishdrop.fish.MinDepth > 1000)
            {
                Vscale.Y = CatchBarManager.BarLength / 5f;
            }

            float MaxSize = CatchBarManager.BarLength * 0.8f;
            if (Vscale.Y > MaxSize) { Vscale.Y = MaxSize; }

            player.herocontainer.ModifyBarWidth(ref Vscale.Y, fishdrop.fish.Difficulty);

            // Records the size before the 2-unit floor and the bar-length cut below; the perfect
            // bands are later sized from it.
            FullLengthOfZone = Vscale.Y;

            if (Vscale.Y < 2)
            {
                Vscale.Y = 2;
            }

            // The bar spans Y from -BarLength to 0, so the centre starts at the -BarLength end
            // before the offsets below are added.
            vLocation.Y = -CatchBarManager.BarLength;

            float AddForGraceArea = CatchBarManager.BarLength * 0.25f;

            // Leaves a grace gap between the -BarLength end and the zone's edge. With BarLength
            // 400 and height 100 the gap is 100 and the centre lands at -250. A 320-high zone
            // cannot fit that gap, so it gets a quarter of the 80 spare and its centre sits at
            // -220. A zone longer than the bar is cut to the bar and centred at -200.
            if (Vscale.Y + AddForGraceArea < CatchBarManager.BarLength)
            {
                vLocation.Y += AddForGraceArea;
                vLocation.Y += Vscale.Y * 0.5f;
            }
            else if (Vscale.Y > CatchBarManager.BarLength)
            {
                Vscale.Y = CatchBarManager.BarLength;
                vLocation.Y *= 0.5f;
            }
            else
            {
                float AddForGraceArea_Full = CatchBarManager.BarLength - Vscale.Y;
                AddForGraceArea_Full *= 0.25f;
                vLocation.Y += AddForGraceArea_Full;
                vLocation.Y += Vscale.Y * 0.5f;
            }

            PerfectZoneScale = Vscale;

            PerfectZone = new GameObject();
            PerfectZone.DrawRect = Game1.WHitePixelRect;
            PerfectZone.SetDrawOriginToCentre();
            PerfectZone.SetAlpha(0.5f);

            // Extra perfect bands appear only for large zones: a second at half the length once
            // the zone reaches 40% of the bar, and a third at a quarter once it reaches 60%.
            if (Vscale.Y >= CatchBarManager.BarLength * 0.4f)
            {
                UsePefectZone2 = true;
                PerfectZoneTwo = new GameObject();
                PerfectZoneTwo.DrawRect = Game1.WHitePixelRect;
                PerfectZoneTwo.SetDrawOriginToCentre();
                PerfectZoneTwo.SetAlpha(0.5f);
                PerfectZoneScaleTwo = Vscale;
                PerfectZoneScaleTwo.Y = FullLengthOfZone * 0.5f;
            }
            if (Vscale.Y >= CatchBarManager.BarLength * 0.6f)
            {
                UsePerfectZone3 = true;
                PerfectZoneThree = new GameObject();
                PerfectZoneThree.DrawRect = Game1.WHitePixelRect;
                PerfectZoneThree.SetDrawOriginToCentre();
                PerfectZoneThree.SetAlpha(0.5f);
                PerfectZoneScaleThree = Vscale;
                PerfectZoneScaleThree.Y = FullLengthOfZone * 0.25f;
            }

            // Limits for the centre that keep the zone inside the bar; with BarLength 400 and
            // height 100, MaxPos is -50 and MinPos -350. Both come from the height at
            // construction.
            MaxPos = Vscale.Y * 0.5f;
            MinPos = CatchBarManager.BarLength - MaxPos;
            MaxPos *= -1;
            MinPos *= -1;

            ScrollSpeed = fishdrop.fish.CatchBarMovementSpeed;
            ScrollDirection = 0;
            // A zero speed leaves ScrollDirection at 0, so the zone then moves only by bumps;
            // otherwise it starts in a random direction.
            if (ScrollSpeed != 0)
            {
                int RndStartDirection = Game1.Rnd.Next(0, 2);

                if (RndStartDirection == 0)
                {
                    ScrollDirection = 1;
                }
                else
                if (RndStartDirection == 1)
                {
                    ScrollDirection = -1;
                }
            }
            eraticness = new Eraticness(fishdrop, ScrollSpeed, player);

            barscaler = new BarScaler(player.fishdata.fish[fishdrop.FishIndex].barscalinginfo, Vscale.Y, ref FullLengthOfZone);
        }
        private void GetPlayerAccuracyMultiplier(Player player,Fish fish)
        {
            float Multiplier = player.herocontainer.GetAccuracy(out int HeadGearAbsorbtion);
            // Hook accuracy is scaled by min(1, accuracy ÷ 99 × 2). For example, accuracy 25 with
            // a hook of 10 adds about 5.05, while accuracy from 49.5 upward adds the full 10.
            if (player.inventory.hookinventory.SelectedHook_ForFishDrop > -1)
            {
                float HookMulti = player.livestats.hookbaitdata.Hooks[player.inventory.hookinventory.SelectedHook_ForFishDrop].Acc;
                Multiplier += HookMulti * System.Math.Min(1.0f,(Multiplier / 99.0f) * 2.0f); //maximum reward from hook is above 50% accuraccy since hook acc also adds fish acc
            }
            // A multiplier below 1 leaves the zone unchanged. The non-Alsara path scales by 1 + (M
            // − 1) × Fish.Scale_Scale.
            if (Multiplier >= 1)
            {
                float Change = 1 + (Multiplier - 1) * Fish.Scale_Scale;

                if (FlagSettings.UseAlsaraBalancing == true)
                {
                    Vscale.Y *= (Multiplier);
                }
                else
                {
                    Vscale.Y *= Change;
                }
            }
        }

        public float GetPerfectCentre()
        {
            return vLocation.Y;
        }

        /// <summary>
        /// Bounds are inclusive for the whole zone but exclusive for the bands. The later checks
        /// are narrower, so the innermost band hit wins: 1 near the edge, then 2, 3 or 5 nearer the
        /// centre. IsHigherThanZone is set only when the position is outside the zone on its
        /// lower-Y side.
        /// </summary>
        public bool CheckZone(float YPos,out float MultiplierValue, out bool IsHigherThanZone)
        {
            MultiplierValue = 1;
            bool ReturnValue = false;
            IsHigherThanZone = false;
            if (YPos >= vLocation.Y - (Vscale.Y * 0.5f) && YPos <= vLocation.Y + (Vscale.Y * 0.5f))
            {
                ReturnValue = true;
                if (YPos > vLocation.Y - (PerfectZoneScale.Y * 0.5f) &&
                    YPos < vLocation.Y + (PerfectZoneScale.Y * 0.5f))
                {
                    MultiplierValue = 2;
                }
                if (UsePefectZone2)
                {
                    if (YPos > vLocation.Y - (PerfectZoneScaleTwo.Y * 0.5f) &&
                        YPos < vLocation.Y + (PerfectZoneScaleTwo.Y * 0.5f))
                    {
                        MultiplierValue = 3;
                    }
                }
                if (UsePerfectZone3)
                {
                    if (YPos > vLocation.Y - (PerfectZoneScaleThree.Y * 0.5f) &&
                        YPos < vLocation.Y + (PerfectZoneScaleThree.Y * 0.5f))
                    {
                        MultiplierValue = 5;
                    }
                }
            }
            if (ReturnValue == false && YPos < vLocation.Y)
            {
                IsHigherThanZone = true;
            }

            WasOnGreenLastFrame = ReturnValue;
            return ReturnValue;
        }

        public void UpdateCatchZone(float TimeRemaining,float StartTime, float DeltaTime,bool IsOnGreen,float OverBal,float MinOverBalIfLessThanZero)
        {
            // Computed from the base speed before this frame's changes.
            MaximumMovementOfBarLastFrame = eraticness.BaseSpeed * DeltaTime * OverBal;
            // The main perfect band shrinks linearly with remaining time, never below 2; a full
            // length of 100 with 30% of the time left gives 30, and the inner bands follow at a
            // half and a quarter of it.
            PerfectZoneScale.Y = FullLengthOfZone * (TimeRemaining / StartTime);
            
            if (PerfectZoneScale.Y < 2)
            {
                PerfectZoneScale.Y = 2;
            }

            CheckPerfectZoneWidths();

            bool IsPaused;
            float DistanceMovedFromBumps = 0;
            eraticness.UpdateEraticness(DeltaTime, IsOnGreen,ref ScrollSpeed,ref ScrollDirection,out IsPaused,ref DistanceMovedFromBumps);

            bool ShouldMove = false;
            // A paused zone, or one with no direction, still moves by the oscillation and bump
            // distance. Otherwise the scroll speed, scaled by MinOverBalIfLessThanZero, is added
            // to that distance.
            if (ScrollDirection != 0 && IsPaused == false)
            {
                ShouldMove = true;
                BarMovementLastFrame = (ScrollSpeed * DeltaTime * ScrollDirection);
                BarMovementLastFrame *=  MinOverBalIfLessThanZero;
                BarMovementLastFrame += DistanceMovedFromBumps;
            }
            else
            {
                if (DistanceMovedFromBumps != 0)
                {
                    ShouldMove = true;
                    BarMovementLastFrame = DistanceMovedFromBumps;
                }
            }

            if (ShouldMove == true)
            {
                vLocation.Y += BarMovementLastFrame;

                // Hitting the bound in the current direction turns the zone around; the other
                // bound only clamps.
                if (ScrollDirection < 0)
                {
                    if (vLocation.Y < MinPos)
                    {
                        vLocation.Y = MinPos;
                        ScrollDirection = 1;
                    }
                    else if (vLocation.Y > MaxPos)
                    {
                        vLocation.Y = MaxPos;
                    }
                }
                else
                {
                    if (vLocation.Y > MaxPos)
                    {
                        vLocation.Y = MaxPos;
                        ScrollDirection = -1;
                    }
                    else if (vLocation.Y < MinPos)
                    {
                        vLocation.Y = MinPos;
                    }
                }
            }

            // Passes the remaining-time fraction. The continuous scaling modes set ForceCheck, so
            // the inner bands are recomputed after BarScaler may have trimmed PerfectZoneScale.
            barscaler.UpdateBarScaler(ref Vscale, TimeRemaining / StartTime, DeltaTime,ref PerfectZoneScale,ref ForceCheck);

            if (PerfectZoneScale.Y >= CatchBarManager.BarLength)
            {
                PerfectZoneScale.Y = CatchBarManager.BarLength;
            }

            if (ForceCheck)
            {
                ForceCheck = false;
                CheckPerfectZoneWidths();
            }
        }
        private void CheckPerfectZoneWidths()
        {
            if (UsePefectZone2)
            {
                PerfectZoneScaleTwo.Y = PerfectZoneScale.Y * 0.5f;
                if (PerfectZoneScaleTwo.Y >= CatchBarManager.BarLength)
                {
                    PerfectZoneScaleTwo.Y = CatchBarManager.BarLength;
                }
            }
            if (UsePerfectZone3)
            {
                PerfectZoneScaleThree.Y = PerfectZoneScale.Y * 0.25f;
                if (PerfectZoneScaleThree.Y >= CatchBarManager.BarLength)
                {
                    PerfectZoneScaleThree.Y = CatchBarManager.BarLength;
                }
            }
        }

        /// <summary>
        /// Bands are drawn centred on the zone in narrowing order, so the innermost sits on top.
        /// </summary>
        public void DrawCatchZone(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, Vscale);
            PerfectZone.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, PerfectZoneScale);
            if (UsePefectZone2)
            {
                PerfectZoneTwo.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, PerfectZoneScaleTwo);
            }
            if (UsePerfectZone3)
            {
                PerfectZoneThree.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, PerfectZoneScaleThree);
            }
        }
        /// <summary>
        /// Only widths depend on rotation; heights and positions are kept.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            Vscale.X = CatchBarManager.BarWidth;
            PerfectZoneScale.X = CatchBarManager.BarWidth;
            PerfectZoneScaleTwo.X = CatchBarManager.BarWidth;
            PerfectZoneScaleThree.X = CatchBarManager.BarWidth;
        }
    }
}
