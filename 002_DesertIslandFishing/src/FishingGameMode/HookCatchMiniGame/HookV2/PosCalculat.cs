/*
 * Tracks the timing of one hook and grades the player's tap on it. After a spawn delay, an outward
 * pulse and then an inward pulse each take DefaultCycleTime. Once the inward pulse passes 1, an
 * overrun phase fills an auto-break meter that reaches 1 after 0.5 s and reports a total fail.
 * UpdatePosCalculat advances this state each frame. TapThis grades one tap by its time distance
 * from the pulse end. A hook can be tapped once only: GetCloseness and TapThis throw after it has
 * been tapped.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;

using SEngine.Localization;
using SEngine.Rendering;
using DesertIslandFishing.Tutorials;



namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    class PosCalculat
    {
        private float PauseBeforeStart;

        private float PulseTimer;

        /// <summary>
        /// The outward progress is clamped to 0..1. The inward progress keeps growing past 1 during
        /// the overrun unless the tutorial clamp applies.
        /// </summary>
        public float PercentOutWardPulse;

        public float PercentInWardPulse;

        public float DefaultCycleTime;

        private float OverTimer;

        public bool HasTapped;
        /// <summary>
        /// The overkill fraction of the auto-break meter; the update copies it into the caller's
        /// Redness.
        /// </summary>
        public float PercentageToOverKillAutoBreak;
        private bool HasCompleted; //ONLY SHOW FRAME ONCE

        private bool HasHitTotalFail;

        private float TimeUntilAutoSmashIfNotTap;

        private float pfct;

        bool ForcePFCTForTutorial;

        float TolleranceForFail;
        public PosCalculat(HookBalancer.HookSpawnInfo spawninfo, int HookGameLevel, Player player)
        {


            //1st arge time before the hook spawns
            //second parg is gemapulse speed
            PauseBeforeStart = spawninfo.DelayBeforeSPawn;

            PulseTimer = 0;

            PercentOutWardPulse = 0;

            PercentInWardPulse = 0;

            HasTapped = false;

            OverTimer = 0;

            DefaultCycleTime = spawninfo.PulseTime;

            PercentageToOverKillAutoBreak = 0;

            HasCompleted = false;

            HasHitTotalFail = false;

            pfct = spawninfo.PerfectTime;

            TimeUntilAutoSmashIfNotTap = 0.5f;
            // Inverting 0.5 s gives a fill rate of 2 per second, so the meter reaches 1 half a
            // second after the pulse ends.
            TimeUntilAutoSmashIfNotTap = 1 / TimeUntilAutoSmashIfNotTap;

            ForcePFCTForTutorial = false;
            // In the first-cast tutorial, the inward pulse stops at exactly 1 and never overruns
            // or breaks.
            if(TutorialManager.activeTutorial == TutorialType.CastForTheFirstTime)
            {
                ForcePFCTForTutorial = true;
            }

            // Taps made before the inward pulse reaches this fraction are forced to fail. The
            // threshold is 0.3 plus 0.05 per hook game level, so level 4 gives 0.5.
            TolleranceForFail = 0.3f;
            if(HookGameLevel > 0)
            {
                TolleranceForFail += HookGameLevel * 0.05f;
            }

            // Players who have completed the journal tutorial but not the fish map one get a fixed
            // 0.6 s cycle, which replaces the spawned pulse time.
            if(player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtJournal) == true)
            {
                if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtFishMap) == false)
                {
                    DefaultCycleTime = 0.6f;
                }
            }
        }


        public void CHeclForceFailOnTap(out bool ForceFail)
        {
            ForceFail = false;

            if (PercentInWardPulse < TolleranceForFail)
            {
                ForceFail = true;
                return;
            }
        }

        public bool UpdatePosCalculat( float DeltaTime, out bool TotalFail, ref float Redness,float SPeedMultiplier)
        {
            TotalFail = false;

            bool CalledItCompleted = false;
            // Redness is only ever raised, so a caller passing one variable through several
            // calculators ends up with the largest overkill.
            if (PercentageToOverKillAutoBreak > Redness)
            {
                Redness = PercentageToOverKillAutoBreak;
            }

            // After a total fail, the hook stops advancing and only returns false.
            if (HasHitTotalFail == true)
            {
                return false;
            }

            if (HasTapped == false)
            {


                if (PauseBeforeStart > 0f)
                {
                    PauseBeforeStart -= DeltaTime;
                }
                else
                {

                    if (PercentOutWardPulse < 1f)
                    {
                        PercentOutWardPulse += DeltaTime / DefaultCycleTime;
                        if (PercentOutWardPulse > 1f)
                        {
                            PercentOutWardPulse = 1f;
                        }
                    }
                    else
                    {
                        
                        // A multiplier other than 1 scales time near the pulse end. The weight
                        // ramps from 0 at 0.75 up to 1 at 1.0, then back to 0 at 1.25. With a
                        // multiplier of 0.5 at progress 0.875, the weight is 0.5 and the speedup
                        // is 0.25, so DeltaTime is multiplied by 0.75.
                        if (SPeedMultiplier != 1f)
                        {
                            float Middlizer = 1f;
                            if(PercentInWardPulse > 0.75f && PercentInWardPulse <= 1f)
                            {
                                Middlizer = (PercentInWardPulse - 0.75f) * 4f;
                                float speedup = (1f - SPeedMultiplier) * Middlizer;

                                DeltaTime *= (1f - speedup);
                            }
                            else if(PercentInWardPulse < 1.25f && PercentInWardPulse > 1f)
                            {
                                Middlizer = 1f - ((PercentInWardPulse - 1f) * 4f);
                                float speedup = (1f - SPeedMultiplier) * Middlizer;

                                DeltaTime *= (1f - speedup);
                            }
                        }


                        PercentInWardPulse += DeltaTime / DefaultCycleTime;
                        if (PercentInWardPulse >= 1f)
                        {
                            if (ForcePFCTForTutorial == true)
                            {
                                PercentInWardPulse = 1f;

                                HookBehaviors_.Hook_LinearMovement.IsOptimalTime = true;
                            }
                            else
                            {
                                // CalledItCompleted is true only on the first frame past the pulse
                                // end, so the method returns true once per hook.
                                if (HasCompleted == false)
                                {
                                    HasCompleted = true;
                                    CalledItCompleted = true;
                                }

                                OverTimer += DeltaTime;
                                PercentageToOverKillAutoBreak += DeltaTime * TimeUntilAutoSmashIfNotTap;

                                // The total fail is reported through the out parameter on one
                                // frame only.
                                if (PercentageToOverKillAutoBreak >= 1f)
                                {
                                    if (HasHitTotalFail == false)
                                    {
                                        HasHitTotalFail = true;
                                        TotalFail = true;

                                    }
                                }
                            }
                        }
                            
                            
                    }


                }
            }

            return CalledItCompleted;
        }


        /// <summary>
        /// Gives the time distance in seconds from the pulse end. After the pulse end, this is the
        /// overrun time. Before it, it is the remaining delay plus the remaining outward and inward
        /// time. For example, with a 0.5 s cycle, outward done and inward at 0.8, it returns 0.1.
        /// </summary>
        public float GetCloseness()
        {
            if(HasTapped == true)
            {
                throw new Exception("CHECK THIS OUTSIDE BEFORE CALLING...DO NOT CHECK ALREADY SPENT TAPS");
            }
            float Calc = 0;
            // Also covers the tutorial clamp, where the inward pulse sits at 1 with no overrun,
            // giving 0.
            if (OverTimer > 0f || PercentInWardPulse >= 1f)
            {

                Calc = OverTimer;
            }
            else
            {
                if (PauseBeforeStart > 0f)
                {
                    Calc += PauseBeforeStart;
                }

                if (PercentOutWardPulse < 1f)
                {
                    Calc += (1f - PercentOutWardPulse) * DefaultCycleTime;
                }

                if (PercentInWardPulse < 1f)
                {
                    Calc += (1f - PercentInWardPulse) * DefaultCycleTime;
                }
            }


            return Calc;
        }

        /// <summary>
        /// When protection is on, taps before 40% of the inward pulse are ignored: returning true
        /// tells the caller to skip the tap.
        /// </summary>
        public bool CheckSkipTap(bool ProtectFromEalyTaps)
        {
            if (ProtectFromEalyTaps == true)
            {
                if (PercentInWardPulse < 0.4f)
                {
                    return true;
                }
            }
            return false;
        }
        public DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookTapAcuracy TapThis(float SpeedMultiplierFromSpecialHooks)
        {
            if (HasTapped == true)
            {
                throw new Exception("CHECK THIS OUTSIDE BEFORE CALLING...DO NOT CHECK ALREADY SPENT TAPS");
            }

            GameFlags.JustHooked_ForTutorial = true;

            float Calc = GetCloseness();
            float AdjustableyByBaitTime = 1f;
            // Slow pulses widen both grading windows by 10% of the excess over 0.4 s: a bait time
            // of 1.4 gives a factor of 1.1.
            float BaitTime = SpeedMultiplierFromSpecialHooks * DefaultCycleTime;

            if(BaitTime > 0.4f)
            {//extend for lesser eyeing
                AdjustableyByBaitTime = 1f + ((BaitTime - 0.4f) * 0.1f);
            }

            // HasTapped is set before grading, so every result, including Fail, uses up the hook's
            // single tap.
            HasTapped = true;
            // Perfect needs both time and progress close to the pulse end: closeness under pfct
            // times the factor, and inward progress within 0.1 of 1. With pfct 0.14 and factor 1,
            // a tap 0.1 s early qualifies; the progress then snaps to 1.
            if (Math.Abs(Calc) < pfct * AdjustableyByBaitTime && Math.Abs(PercentInWardPulse - 1) < 0.1f)
            {
                PercentInWardPulse = 1f;
                return DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookTapAcuracy.Perfect;

            }
            // OK allows up to 0.23 s (times the factor) and inward progress within 0.45 of 1.
            // Anything else is a Fail.
            if (Math.Abs(Calc) < 0.23f * AdjustableyByBaitTime && Math.Abs(PercentInWardPulse - 1) < 0.45f)
            {
                return DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookTapAcuracy.OK;

            }

            return DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookTapAcuracy.Fail;
        }
    }
}
