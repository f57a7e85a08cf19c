/*
 * Works out the catch bar's movement for each frame from three forces applied in turn: the
 * player's pull while the control is held, the fish's pull when it is not, then magnetism. Only
 * after that does the catch zone check where the bar would land. Positive movement is downward,
 * and the bar spans Y from 0 at the bottom to −BarLength at the top. OverBal, a per-fish factor,
 * scales every speed and limit. Player and fish strength are compared once at construction, in one
 * of two ways chosen by FlagSettings.UseAlsaraBalancing.
 */
using Microsoft.Xna.Framework;
using SEngine;
using CatchC = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar
{
    class CatchBarContents
    {
        PlayerStrength playerstrength;
        CatchBarFishForce fishforce;

        public CatchZone catchzone;
        MagnetismCalculator magnetismcalculator;

        /// <summary>
        /// OverBal comes from the fish data for normal drops and is 1 for any special drop. The
        /// second field is the same value capped at 1.
        /// </summary>
        readonly float OverBal;
        readonly float MinOverBalIfLessThanZero;

        public CatchBarContents(CatchC.FishDrop fishdrop, Player player, out bool SetTooStrong)
        {
            if (fishdrop.specialdrop == CatchC.SpecialDrop.None)
            {
                OverBal = player.fishdata.fish[fishdrop.FishIndex].OverBal;
                MinOverBalIfLessThanZero = System.Math.Min(OverBal, 1f);
            }
            else
            {
                switch (fishdrop.specialdrop)
                {
                    default:
                        OverBal = 1f;
                        MinOverBalIfLessThanZero = 1f;
                        break;
                }
            }
            // The player strength is built first because the fish force needs it. In the
            // non-Alsara branch, the second constructor rewrites playerstrength.Speed through the
            // ref.
            playerstrength = new PlayerStrength(player,out int ExtraForHook);

            if(FlagSettings.UseAlsaraBalancing)
                fishforce = new CatchBarFishForce(fishdrop, playerstrength.RawStrength,ExtraForHook, player);
            else
                fishforce = new CatchBarFishForce(fishdrop, ref playerstrength.Speed,player);

            SetTooStrong = false;
            // Flags the fish as too strong when the player's speed is below the fish force. In the
            // non-Alsara mode Speed has become ratio × 100 by now, so the ratio taken before that
            // is tested instead.
            if ((FlagSettings.UseAlsaraBalancing ? playerstrength.Speed / fishforce.Force : fishforce.ForceWhenActivePercentModifier) < 1)
                SetTooStrong = true;


            catchzone = new CatchZone(fishdrop, player);
            magnetismcalculator = new MagnetismCalculator(fishdrop,player);
        }
        public void DoPerfect(ref Vector2 CurrentLocation)
        {
            CurrentLocation.Y = catchzone.GetPerfectCentre();
            magnetismcalculator.PerfectBite();
        }
        public bool UpdateCatchBarContents(ref float AmmountToMove, float DeltaTime, float IsHeld, Vector2 CurrentLocation,  out float MultiplierValue,float TimeRemaining,float StartTime, out bool IsHigherThanZone)
        {
            // Order matters here. The player step sets AmmountToMove when held, the fish step
            // scales or replaces it, and magnetism adjusts it. Only then is the resulting Y tested
            // against the zone.
            playerstrength.UpdatePlayerStrength(IsHeld, ref AmmountToMove, DeltaTime, catchzone, CurrentLocation,OverBal);
            fishforce.UpdateCatchBarFishForce(DeltaTime, ref AmmountToMove, IsHeld, CurrentLocation, catchzone, playerstrength.flippdeNotHeldValue, catchzone.MaximumMovementOfBarLastFrame, catchzone.WasOnGreenLastFrame,OverBal);
            magnetismcalculator.UpdateMagnetismCalculator(ref AmmountToMove, IsHeld, DeltaTime, this, CurrentLocation);

            bool IsOnGreenHalf = catchzone.CheckZone(CurrentLocation.Y + AmmountToMove, out MultiplierValue, out IsHigherThanZone);
            catchzone.UpdateCatchZone(TimeRemaining, StartTime, DeltaTime, IsOnGreenHalf,OverBal, MinOverBalIfLessThanZero);

            return IsOnGreenHalf;
        }
        public void DrawCatchBarContents(Vector2 Offset)
        {
            catchzone.DrawCatchZone(Offset);
        }
        public void SetPostionsOnRotate()
        {
            catchzone.SetPositionsOnRotate();
        }
    }

    /// <summary>
    /// Upward pull from the hero's strength plus the selected hook's Stre bonus. An index of −1
    /// means no hook is selected, so no bonus is added.
    /// </summary>
    class PlayerStrength
    {
        public float Speed;
        public float flippdeNotHeldValue;
        public float RawStrength;

        public PlayerStrength(Player player, out int ExtraForHook)
        {
            ExtraForHook = 0;
            if (player.inventory.hookinventory.SelectedHook_ForFishDrop > -1)
                ExtraForHook = player.livestats.hookbaitdata.Hooks[player.inventory.hookinventory.SelectedHook_ForFishDrop].Stre;

            RawStrength = player.herocontainer.GetStrengthForBarDisplay(player.herocontainer.GetCurentlySelectedHero(), true) + ExtraForHook;

            Speed = player.herocontainer.GetStrength(false, ExtraForHook);
        }
        public void UpdatePlayerStrength(float IsHeld,ref float AmmountToMove, float DeltaTime,CatchZone catchzone,Vector2 CurrentLocation,float OverBal)
        {         
            flippdeNotHeldValue = 0f;
            if (IsHeld > 0f)
            {
                // A negative value moves the bar up, and the pull is capped at 100 × DeltaTime ×
                // OverBal. For example, Speed 250, DeltaTime 0.016 and OverBal 1 give −4, which
                // becomes −1.6. CatchBarFishForce then scales it.
                AmmountToMove = Speed * -DeltaTime * IsHeld * OverBal;
                if (AmmountToMove < (-100f * DeltaTime)* OverBal)
                {
                    AmmountToMove = 100f * -DeltaTime * OverBal;
                }
            }
            else
            {
                // When not held and above the zone (a smaller Y), only the downward amount is
                // recorded. AmmountToMove is left for the fish step to overwrite.
                if (CurrentLocation.Y < catchzone.vLocation.Y)
                    flippdeNotHeldValue = Speed * DeltaTime * OverBal;
            }
        }
    }

    class CatchBarFishForce
    {
        public float Force;

        public float ForceWhenActivePercentModifier;


        public float CurrentForceModifier_WhenHolding;

        readonly float EraticnessMinimumForce; readonly float EraticnessMaximumForce;
        readonly float EraticnesMinResetTimer; readonly float EraticNessMaxResetTime;

        private float GravityMultiplier;

        private readonly float Ratio;
        public CatchBarFishForce(CatchC.FishDrop fishdrop, float CurrentPlayerForce, int ExtraLevelsForHook, Player player)
        {
            Force = fishdrop.fish.Strength;

            player.herocontainer.ModifyFishForce(ref Force, fishdrop.fish.Difficulty, fishdrop.fish.THisFishIndex);

            // The ratio is (player + 13) / Force, and the hold multiplier is 3 × ratio, capped at
            // 3. For example, player 27 and Force 50 give 0.8 and 2.4. Ratio stays 1, so the fall
            // speed is not divided.
            float NewRatio = (CurrentPlayerForce + 13f) / Force;
            Ratio = 1f;

            ForceWhenActivePercentModifier = (NewRatio);

            if (ForceWhenActivePercentModifier > 1f)
                CurrentPlayerForce = ForceWhenActivePercentModifier * 100f;
            else
                CurrentPlayerForce = ForceWhenActivePercentModifier * 100f;

            float DivisionByForceLevel;
            
            DivisionByForceLevel = (ForceWhenActivePercentModifier * 3f);
            
            if (DivisionByForceLevel > 3f)
                DivisionByForceLevel = 3f;


            CurrentForceModifier_WhenHolding = DivisionByForceLevel;
        }
        public CatchBarFishForce(CatchC.FishDrop fishdrop, ref float CurrentPlayerForce,Player player)
        {
            Force = fishdrop.fish.Strength;

            player.herocontainer.ModifyFishForce(ref Force, fishdrop.fish.Difficulty, fishdrop.fish.THisFishIndex);

            // Ratio is half the strength ratio, clamped to 1–1.5, and it divides the fall speed.
            // The hold multiplier is the ratio itself, capped at 3. For example, Speed 60 and
            // Force 40 give a ratio of 1.5, a Ratio of 1, and a hold multiplier of 1.5.
            float NewRatio = CurrentPlayerForce / Force;
            Ratio = NewRatio;
            Ratio *= 0.5f;

            if (Ratio < 1)
                Ratio = 1;
            else if (Ratio > 1.5f)
                Ratio = 1.5f;

            ForceWhenActivePercentModifier = (NewRatio);

            // Written back through the ref, this replaces the player's Speed with the ratio × 100,
            // so Speed 60 becomes 150 in the example above.
            if (ForceWhenActivePercentModifier > 1f)
                CurrentPlayerForce = ForceWhenActivePercentModifier * 100f;
            else
                CurrentPlayerForce = ForceWhenActivePercentModifier * 100f;

            float DivisionByForceLevel;
                
            DivisionByForceLevel = ForceWhenActivePercentModifier;
                
            if (DivisionByForceLevel > 3f)
                DivisionByForceLevel = 3f;


            CurrentForceModifier_WhenHolding = DivisionByForceLevel;
        }

        public void UpdateCatchBarFishForce(float DeltaTime, ref float DistanceMoved, float IsHeld, Vector2 CurrentLocation, CatchZone catchlocation, float flippdeNotHeldValue, float BarMovement_MaxPossible, bool IsOnGreeLastFrame,float OverBal)
        {
            if (IsHeld > 0f)
            {

                DistanceMoved = DistanceMoved * CurrentForceModifier_WhenHolding;

                // Holding clears the built-up gravity, so each release starts with a slow fall.
                GravityMultiplier = 0f;
            }
            else
            {
                // When released, gravity grows by 35 × OverBal per second. The fall is (Force +
                // gravity) × DeltaTime × OverBal / Ratio, kept between 150 and 500 per second
                // times OverBal.
                GravityMultiplier += DeltaTime * 35f * OverBal;

                DistanceMoved = (Force * DeltaTime) * OverBal;
                DistanceMoved = DistanceMoved + (GravityMultiplier * DeltaTime) * OverBal;

                DistanceMoved /= Ratio;

                if (DistanceMoved < 150f * DeltaTime * OverBal) DistanceMoved = 150f * DeltaTime * OverBal;

                if (DistanceMoved > 500f * DeltaTime * OverBal) DistanceMoved = 500f * DeltaTime * OverBal;
            }
            // This applies when the bar is falling, was off green last frame, is not held, and the
            // zone's MaximumMovementOfBarLastFrame m is nonzero. If the fall is under 2|m|,
            // gravity grows by 120|m| × DeltaTime × OverBal for later frames, unless it already
            // reaches 120|m|.
            if (DistanceMoved > 0 && !IsOnGreeLastFrame && BarMovement_MaxPossible != 0 && DistanceMoved < System.Math.Abs(BarMovement_MaxPossible) * 2 && IsHeld == 0f)
            {
                float MaxMultiplier = 120;
                if((GravityMultiplier * DeltaTime * OverBal) >= (System.Math.Abs(BarMovement_MaxPossible) * MaxMultiplier * DeltaTime * OverBal)) { }
                else
                {
                    GravityMultiplier += System.Math.Abs(BarMovement_MaxPossible) * 120f * DeltaTime * OverBal;
                }                  
            }
            ClampToEndsOfBar(ref DistanceMoved,ref CurrentLocation);
        }
        private void ClampToEndsOfBar(ref float DistanceMoved, ref Vector2 CurrentLocation)
        {
            
            
            // Keeps the bar within 0 to −BarLength. From Y −5, a move of 8 would reach 3, so the
            // move becomes 5 and the bar ends exactly at 0.
            if (DistanceMoved + CurrentLocation.Y > 0f) 
            {
                DistanceMoved = -(CurrentLocation.Y);
            }
            else if (DistanceMoved + CurrentLocation.Y < -CatchBarManager.BarLength)
            {
                DistanceMoved = -(CatchBarManager.BarLength + CurrentLocation.Y);
            }
        }
    }
}
