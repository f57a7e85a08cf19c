/*
 * Runs repeated tension phases during a catch, for fish whose tension info enables it. A wait
 * timer counts down only while the player holds the line. When it runs out, tension is active, and
 * holding drains a hold timer that reports a snap once it drops below zero. Letting go for a total
 * of 0.1 seconds ends the phase, and SetTimes starts the next one with a fresh random wait and a
 * hold window 10% shorter.
 */
using SEngine;
using SEngine.Objects;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.Tension
{
    class LineTensionController
    {
        int NumberPerwaves;
        float IncrementPerWave;
        float LongWaitTime;
        float DefaultHoldTimeBeforeSnap;
        float HoldTimeForAlert;
        float ShortWaitTime;
        TensionInfo Ref_tensioninfo;
        int FullWaveCounter;
        int TimesPlayerHasTriggeredLineTensionThisCatch;
        bool ThisFishHasTensionLine;
        float OriginalransientTimeUntilNextBite;
        float TransientTimeUntilNextBite;
        float ReleasePauseBeforeDisengage;
        float TransientHoldTimeForAlert;
        float SurvivalMultiplier;
        public float PercentToLineBreak;
        public bool TensionIsACtive;
        public LineTensionController(TensionInfo tensioninfo, Player player, int EnemyStrength, FishDrop fishdrop)
        {
            TensionIsACtive = false;
            ThisFishHasTensionLine = tensioninfo.HasTensionTimer;
            if (ThisFishHasTensionLine)
            {
                Ref_tensioninfo = tensioninfo;


                // Fills the wave, wait and hold parameters through out arguments, from the
                // selected hero, the enemy strength and the fish index.
                player.herocontainer.GetTensionMultiplier(player.herocontainer.GetCurentlySelectedHero(), true, EnemyStrength, out NumberPerwaves, out IncrementPerWave, out LongWaitTime, out ShortWaitTime, out DefaultHoldTimeBeforeSnap, out HoldTimeForAlert, fishdrop.fish.THisFishIndex, player);
                if (float.IsNaN(LongWaitTime) || float.IsInfinity(LongWaitTime))
                    LongWaitTime = 3;
                SurvivalMultiplier = 1;
                SetTimes(true);

            }
            // Until the fish-map tutorial is complete, tension is switched off regardless of the
            // fish.
            if (!player.stats.HasThisTutorialBeenCompleted(DesertIslandFishing.Tutorials.TutorialType.HasCaughtFishMap))
            {
                ThisFishHasTensionLine = false;
            }



        }
        void SetTimes(bool IsFirstGo)
        {
            TensionIsACtive = false;
            PercentToLineBreak = 0;
            TimesPlayerHasTriggeredLineTensionThisCatch += 1;
            if (float.IsNaN(LongWaitTime) || float.IsInfinity(LongWaitTime))
                LongWaitTime = 3;
            // The wait is random within ±30% of LongWaitTime, plus 0.5 seconds for the first
            // phase. With the fallback value of 3 that gives 2.1 to 3.9 seconds, or 2.6 to 4.4 for
            // the first phase.
            TransientTimeUntilNextBite = MathStuff.getRandomFloat(LongWaitTime * 0.7f, LongWaitTime * 1.3f,Game1.Rnd);
            if (IsFirstGo)
            {
                TransientTimeUntilNextBite += 0.5f;
            }

            OriginalransientTimeUntilNextBite = TransientTimeUntilNextBite;
            ReleasePauseBeforeDisengage = 0.1f;
            // Every phase, including the first one set up by the constructor, shortens the hold
            // window by 10% down to a floor of 0.18 seconds, so 0.5 becomes 0.45, then 0.405.
            HoldTimeForAlert *= 0.9f;
            if (HoldTimeForAlert < 0.18f)
            {
                HoldTimeForAlert = 0.18f;
            }
            TransientHoldTimeForAlert= HoldTimeForAlert;
        }
        public bool UpdateLineTensionController(float DeltaTime,Player player)
        {
            bool IsItTimeToSnap = false;
            if (ThisFishHasTensionLine)
            {
                if (TransientTimeUntilNextBite <= 0)
                {
                    TensionIsACtive = true;
                    if (!player.stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.HasShown_TensionTutorial)&& Tutorials.TutorialManager.TutorialIsActive==false)
                    {
                        Tutorials.TutorialManager.ActivateTutorial(Tutorials.TutorialType.HasShown_TensionTutorial);
                    }
                    // The player counts as holding when touch X or the analogue line force is
                    // positive.
                    if (player.player.touchinput.TouchLocation.X > 0|| player.inputmap.AnalogueLineForce > 0)
                    {
                        TransientHoldTimeForAlert -= DeltaTime;
                        if (TransientHoldTimeForAlert < 0)
                        {
                            // Stays true on every held frame after the hold time has run out,
                            // until a release resets the phase.
                            IsItTimeToSnap = true;
                        }
                    }
                    else
                    {
                        // Only SetTimes resets this pause, so several short releases within one
                        // phase add up toward the 0.1 seconds.
                        ReleasePauseBeforeDisengage -= DeltaTime;

                    }
                    if (ReleasePauseBeforeDisengage <= 0)
                    {
                        SetTimes(false);
                    }
                    // Fraction of the hold window left: 1 when the phase starts, 0.5 halfway
                    // through, and below zero once a snap is reported.
                    PercentToLineBreak = TransientHoldTimeForAlert/ HoldTimeForAlert;
                    
                }
                else
                {
                    if (player.player.touchinput.TouchLocation.X > 0 || player.inputmap.AnalogueLineForce > 0)
                    {
                        // Releasing during the wait pauses the countdown rather than resetting it.
                        TransientTimeUntilNextBite -= DeltaTime;
                        PercentToLineBreak = TransientHoldTimeForAlert / HoldTimeForAlert;

                    }
                }
            }
            return IsItTimeToSnap;
        }
    }
}
