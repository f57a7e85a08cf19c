/*
 * Runs the multi-hook catch game. The constructor turns the base difficulty and the hook balance
 * into a list of HookAndLine objects. A PlusFour difficulty gets an AutoCatch that skips all of
 * this and gives a good bite after one second. Each update enables taps once a hook starts pulling
 * in, gives each tap to the untapped hook with the smallest closeness, and turns a Fail tap or a
 * hook's forced fail into a failed game. It then waits 1.3 s before reporting that the game is
 * finished. Redness is rebuilt every frame from all the hooks.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookBalancer;
using DesertIslandFishing.Tutorials.Individual;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    class HooksManager
    {
        List<HookAndLine> hooksForGame;
        /// <summary>
        /// Each frame this is reset to zero and then summed by every hook's update.
        /// </summary>
        float Redness;
        bool GameisDone;

       /// <summary>
       /// Starts as Perfect and always holds the most recent non-None tap result.
       /// </summary>
       public HookTapAcuracy Currentacuracy;

        bool FailedGame;
        float DelayBeforeEndingStateTimer;
        /// <summary>
        /// Once set, the game stops taking taps and counts down to the finish.
        /// </summary>
        bool WaitingToFinish;
        AutoCatch autocatch;

        /// <summary>
        /// Stays false until some hook's inward pulse goes above 2%. Until then, taps are ignored.
        /// </summary>
        bool AllowTaps;

        public HooksManager(CatchCalculator.FishDrop fishdrop , Player player)
        {
            
            HookModInfo hookInfoData  = HookData.GetBaseDifficulty(fishdrop , player);
            List<HookSpawnInfo> hookballance = HookBalance.GetHookBalance(hookInfoData , fishdrop, player);

            // convert the hook balance into a hook instance
            hooksForGame = new List<HookAndLine>();
            for (int i = 0; i < hookballance.Count; i++)
            {
                hooksForGame.Add(new HookAndLine(hookballance[i], player));
            }

            Currentacuracy = HookTapAcuracy.Perfect;

            if (hookInfoData.basemodifier == BaseHookDifficulty.PlusFour)
            {
                autocatch = new AutoCatch();
            }

            AllowTaps = false;


            // Clears the shared too-late flag that a previous game may have left set.
            TapWhenHookAlligns.WasTooLate = false;
        }

        public float GetRedness()
        {
            return Redness;
        }

        public void SimpleUpdate(float DeltaTime)
        {
            for (int i = 0; i < hooksForGame.Count; i++)
            {
                hooksForGame[i].SimpleUpdate(DeltaTime);
            }
        }


        public bool UpdateHooksManager(float DeltaTime ,Player player, out bool AUtoFailFromBeingTooSlow, out bool StartedExitLerp)
        {
            bool FinishedGame = false;
            AUtoFailFromBeingTooSlow = false;
            StartedExitLerp = false;

            bool TapOccured = false;
            // With an AutoCatch, nothing else in this update runs. The hooks never move or take
            // taps. From the one-second mark on, every call returns true with GoodBite set.
            if (autocatch != null)
            {
                if (autocatch.UpdateAutoCatch(DeltaTime))
                {
                    player.livestats.GoodBite = true;
                    return true;
                }
                else
                {
                    return false;
                }
            }


            // A tap is only read on frames after AllowTaps has turned on, not on the frame that
            // turns it on.
            if (AllowTaps)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0f || player.inputmap.ConfirmPressed)
                {
                    TapOccured = true;
                }
            }
            else
            {
                for (int i = 0; i < hooksForGame.Count; i++)
                {
                    if (hooksForGame[i].hookmover.posCalculator.PercentInWardPulse > 0.02f)
                    {
                        AllowTaps = true;
                    }
                }
            }

            // While waiting, only the waves animate. The early return skips the hook refresh
            // below, so the hooks stay frozen. The game finishes once more than 1.3 s have passed.
            if (WaitingToFinish)
            {
                SimpleUpdate(DeltaTime);
                DelayBeforeEndingStateTimer += DeltaTime;
                if(DelayBeforeEndingStateTimer>1.3f)
                {
                    FinishedGame = true;

                    // A failed game reports its failure on the same frame that it reports
                    // finished.
                    if (FailedGame)
                    {
                        AUtoFailFromBeingTooSlow = true;
                    }
                }
                return FinishedGame;
            }
            else if (TapOccured && !GameisDone)
            {
                // Closest starts at −1, so the first untapped hook is always taken. A later hook
                // replaces it only with a smaller closeness. For example, values of 0.3 and 0.1
                // pick index 1.
                float Closest = -1f;
                int ClosestIndex = -1;

                for (int i = 0; i < hooksForGame.Count; i++)
                {
                    if (!hooksForGame[i].hookmover.posCalculator.HasTapped)
                    {
                        float ThisCloseness = hooksForGame[i].hookmover.posCalculator.GetCloseness();
                        if (ThisCloseness < Closest || Closest < 0f)
                        {
                            Closest = ThisCloseness;
                            ClosestIndex = i;
                        }
                    }
                }

                bool Failed = false;
                if (ClosestIndex > -1)
                {
                    // If the chosen hook asks for protection, the tap is dropped without effect.
                    if (hooksForGame[ClosestIndex].SkipTapProtection())
                    {
                        // Failed can also come back true from the hook's force-fail check, even
                        // when the accuracy is None.
                        HookTapAcuracy TapAcuracy = hooksForGame[ClosestIndex].TapNow(out Failed);

                        if (TapAcuracy != HookTapAcuracy.None)
                        {
                            Currentacuracy = TapAcuracy;

                            if (TapAcuracy == HookTapAcuracy.Fail)
                            {
                                Failed = true;
                            }
                            else
                            {
                                Audio.SoundEffectsManager.PlaySpecificSound(TapAcuracy == HookTapAcuracy.Perfect ? Audio.SoundEffectType.HookPerfect : Audio.SoundEffectType.HookOK, 0f, 1f);
                            }
                        }
                    }
                }

                if (Failed)
                {
                    // A tap failure clears WasTooLate, while a hook's own forced fail below sets
                    // it. This separates a bad tap from a timeout.
                    TapWhenHookAlligns.WasTooLate = false;
                    ForceFailSnap(ref AUtoFailFromBeingTooSlow);
                }

                if (!FailedGame)
                {
                    bool Finsihed = true;
                    for (int i = 0; i < hooksForGame.Count; i++)
                    {
                        if (!hooksForGame[i].hookmover.posCalculator.HasTapped)
                        {
                            Finsihed = false;
                        }
                        // GoodBite follows the latest accuracy, so an OK tap followed by a Perfect
                        // tap ends as a good bite.
                        player.livestats.GoodBite = Currentacuracy == HookTapAcuracy.Perfect;
                    }

                    // StartedExitLerp is true only on the frame when the last hook is tapped.
                    if (Finsihed)
                    {
                        WaitingToFinish = true;
                        StartedExitLerp = true;
                    }
                }
            }

            // Refresh Game 
            Redness = 0f;
            for (int i = 0; i < hooksForGame.Count; i++)
            {
                bool ForceFail;
                hooksForGame[i].UpdateHookAndLine(DeltaTime, player, out ForceFail , ref Redness);

                // A hook can force a fail during its own update, for example when it is not tapped
                // in time.
                if (ForceFail)
                {
                    TapWhenHookAlligns.WasTooLate = true;
                    ForceFailSnap(ref AUtoFailFromBeingTooSlow);
                }
            }

            // Outside the waiting branch this is always false. Finishing is only reported after
            // the 1.3 s wait.
            return FinishedGame;
        }

        public bool PlayerFailedHookGame()
        {
            return FailedGame;
        }

        /// <summary>
        /// Marks the game as failed and starts the same 1.3 s wait to the finish.
        /// </summary>
        private void ForceFailSnap(ref bool AUtoFailFromBeingTooSlow)
        {
            AUtoFailFromBeingTooSlow = true;
            FailedGame = true;
            WaitingToFinish = true;
        }

        public void DrawHooksManager(Vector2 CentrePoint , Vector2 SlideLerper)
        {
            // After a failure, no hooks are drawn.
            if (!FailedGame)
            {
                for (int i = 0; i < hooksForGame.Count; i++)
                {
                    hooksForGame[i].DrawHookAndLine(CentrePoint, SlideLerper);
                }
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < hooksForGame.Count; i++)
            {
                hooksForGame[i].SetPositionsOnRotate();
            }
        }
    }
}
