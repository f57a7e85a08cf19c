/*
 * Produces the catch zone's scroll speed each frame and decides when it reverses direction. At
 * random intervals near TimeBeforeSwicth it may begin a gradual reversal, or change a speed
 * multiplier through either a burst or a smooth drift. It also runs the fish's BarPauser and
 * MicroOscillation, and clamps the result to ±MaxSpeed. CatchZone owns the speed and direction
 * values and passes them in by reference.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar.BarBehaviours;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar
{
    class Eraticness
    {
        /// <summary>
        /// Cap on the magnitude of the returned speed; BaseSpeed 250 with a 1.5 multiplier gives
        /// 375, which is clamped to 330.
        /// </summary>
        private float MaxSpeed = 330;

        private float TimeToChange;
        private LerpHandler_Float lerper;

        public float BaseSpeed;

        private EraticnessInfo Rec_Eraticness;

        private LerpHandler_Float DirectionSwitcher;
        private bool IsChangingDirection;

        private float LastSpeed;

        private float DirectionLerperTempHandle;

        private BarPauser pauser;
        private MicroOscillation microoscilator;

        public Eraticness(FishDrop fishdrop, float StartingSpeed,Player player)
        {
            DirectionSwitcher = new LerpHandler_Float();

            lerper = new LerpHandler_Float();
            // Both multipliers start at 1, so the zone begins at its base speed in the direction
            // CatchZone chose.
            lerper.SetLerp(true, 1, 1, 3.0f, false);
            DirectionSwitcher.SetLerp(true, 1f, 1, 3.0f, false);

            Rec_Eraticness = fishdrop.fish.GetEraticness();


            BaseSpeed = StartingSpeed;
            SetTime();

            microoscilator = new MicroOscillation(player.fishdata.fish[fishdrop.FishIndex].microoscillator);
            pauser = new BarPauser(player.fishdata.fish[fishdrop.FishIndex].barauseinfo);
        }

        private void SetTime()
        {
            TimeToChange = Rec_Eraticness.TimeBeforeSwicth;

            // Randomises the interval by ±20%, so 2 s becomes anywhere from 1.6 to 2.4 s.
            TimeToChange *= MathStuff.getRandomFloat(0.8f, 1.2f, Game1.Rnd);
        }

        public void UpdateEraticness(float DeltaTime,bool IsOnGreen, ref float ScrollSpeed,ref float ScrollDirection, out bool IsPaused, ref float DistanceMoved)
        {
            pauser.UpdateBarPauser(DeltaTime);
            IsPaused = pauser.IsPaused;
            microoscilator.UpdateMicroOscillation(DeltaTime,pauser.IsPaused, ref DistanceMoved);

            // The interval counts down only while the marker is on green, unless the effect is not
            // limited to green, and only while no reversal is under way and the zone is not
            // paused.
            if (IsOnGreen || Rec_Eraticness.EffectGreenOnly == false)
            {
                if (IsChangingDirection == false && pauser.IsPaused == false)
                {
                    TimeToChange -= DeltaTime;
                    if (TimeToChange <= 0)
                    {
                        SetTime();
                        if (Rec_Eraticness.WillFLipDirection)
                        {
                            // Rolls 0–99 against the percentage; a reversal eases
                            // DirectionSwitcher from 1 to 0 over 2–3.3 s.
                            if (Game1.Rnd.Next(0, 100) < Rec_Eraticness.ChanceOfDirectionFlip)
                            {
                                IsChangingDirection = true;
                                DirectionLerperTempHandle = MathStuff.getRandomFloat(2f, 3.3f, Game1.Rnd);
                                DirectionSwitcher.SetLerp(true, 1, 0, DirectionLerperTempHandle, false);
                            }
                        }

                        // Burst: the multiplier starts at a random 70–140% of
                        // ChangePercentageOnBase and eases back to 1 over 30–100% of the base
                        // interval.
                        if (Rec_Eraticness.IsBurst == true)
                        {
                            float NewSpeed = MathStuff.getRandomFloat(
                                Rec_Eraticness.ChangePercentageOnBase * 0.7f, 
                                Rec_Eraticness.ChangePercentageOnBase * 1.4f, Game1.Rnd);

                            lerper.SetLerp(true, NewSpeed, 1, MathStuff.getRandomFloat(Rec_Eraticness.TimeBeforeSwicth * 0.3f, Rec_Eraticness.TimeBeforeSwicth
                            , Game1.Rnd), true);
                        }
                        else
                        if (Rec_Eraticness.ChangePercentageOnBase > 0)
                        {
                            float LastSpeedCopy = LastSpeed;
                            // Redraws until the new extra speed differs from the last by at least
                            // 30% of the range, then eases to 1 + that value. With a range of 0.5
                            // the gap must be at least 0.15, and since LastSpeed starts at 0 the
                            // first draw must also be at least 0.15.
                            while (System.Math.Abs(LastSpeedCopy - LastSpeed) < Rec_Eraticness.ChangePercentageOnBase * 0.3f)
                            {
                                LastSpeed = MathStuff.getRandomFloat(0, Rec_Eraticness.ChangePercentageOnBase, Game1.Rnd);
                            }

                            lerper.SetLerp(false, 0, 1+ LastSpeed, MathStuff.getRandomFloat(2f, 3.3f, Game1.Rnd), false);
                        }
                    }
                }
            }
            lerper.UpdateLerpHandler(DeltaTime);

            DirectionSwitcher.UpdateLerpHandler(DeltaTime);
            if (IsChangingDirection == true)
            {
                // Once speed has faded to exactly 0 the direction is flipped and the multiplier
                // eases back to 1 over the same time, so a reversal never makes the speed jump.
                if (DirectionSwitcher.Value == 0 && DirectionSwitcher.TargetValue == 0)
                {
                    ScrollDirection = -ScrollDirection;
                    IsChangingDirection = false;
                    DirectionSwitcher.SetLerp(true, 0, 1, DirectionLerperTempHandle, false);
                }
            }

            // Speed is always rebuilt from BaseSpeed, so the value passed in is simply
            // overwritten.
            ScrollSpeed = lerper.Value * BaseSpeed * DirectionSwitcher.Value;
            CheckSpeed(ref ScrollSpeed);
        }

        private void CheckSpeed(ref float Speed)
        {
            if (System.Math.Abs(Speed) > MaxSpeed)
            {
                if (Speed > 0)
                {
                    Speed = MaxSpeed;
                }
                else
                {
                    Speed = -MaxSpeed;
                }
            }
        }
    }
}
