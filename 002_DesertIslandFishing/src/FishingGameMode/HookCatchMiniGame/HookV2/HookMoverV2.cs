using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookBalancer;
using DesertIslandFishing.Tutorials;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    /// <summary>
    /// Controls one hook's timing and position. The constructor reads the selected hook's HookGame
    /// effect, turns the spawn angle into a direction, and builds the PosCalculat and the dotted
    /// HookLine. It also picks a speed multiplier: slower for hooks with an effect, and much slower
    /// during early tutorials, which also turn on early-tap protection. Each update advances the
    /// PosCalculat, pulls Offset from StartingOffset towards the centre by the inward pulse, and
    /// updates the dots. SetPositionOnRotate has to run first, because it sets StartingOffset.
    /// </summary>
    class HookMoverV2
    {
        public Vector2 StartingOffset;
        public Vector2 Offset;
        Vector2 DirectionaVector;
        HookLine hookLine;
        public PosCalculat posCalculator;
        float SPeedMultiplier;
        bool ProtectFromEarlyTaps;


        public HookMoverV2(HookSpawnInfo hookSpawnInfo, Player player)
        {
            int HookGameEffect = 0;

            // A value of −1 means no hook applies, so the effect stays 0.
            if (player.inventory.hookinventory.SelectedHook_ForFishDrop > -1)
            {
                HookGameEffect = player.livestats.hookbaitdata.Hooks[player.inventory.hookinventory.SelectedHook_ForFishDrop].HookGame + 0;
            }
            DirectionaVector = MathStuff.GetRadianToVector(MathStuff.GetDegreesToRadians(hookSpawnInfo.Degrees));
            hookLine = new HookLine();

            posCalculator = new PosCalculat(hookSpawnInfo, HookGameEffect , player);

            SPeedMultiplier = 1f; 
            // The slowdown only applies when the default cycle is under one second. For example,
            // an effect of 2 gives 1 / (1 + 0.6) = 0.625.
            if(HookGameEffect>0 && posCalculator.DefaultCycleTime<1f)
            {
                SPeedMultiplier  /= (1f + (float)HookGameEffect*0.30f);
            }


            // These tutorial values replace the hook slowdown entirely. The speed is 0.05 before
            // the fish-map step is complete and 0.1 before the basic-bait step is complete; both
            // apply only after the journal step.
            if (player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtJournal))
            {
                if (!player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtFishMap))
                {
                    SPeedMultiplier = 0.05f;
                    ProtectFromEarlyTaps = true;
                }
                else if (!player.stats.HasThisTutorialBeenCompleted(TutorialType.RevealeBasicBait))
                {
                    SPeedMultiplier = 0.1f;
                    ProtectFromEarlyTaps = true;
                }
            }
        }

        public bool UpdateHookMoverV2(float DeltaTime , out bool AutoFail , ref float Redness)
       {
            bool Out = posCalculator.UpdatePosCalculat(DeltaTime , out AutoFail , ref Redness , SPeedMultiplier );

            // While the inward pulse is zero, Offset keeps its last value. An inward pulse of 0.5
            // places the hook halfway between its start and the centre.
            if (posCalculator.PercentInWardPulse != 0f)
            {
               
                Offset = StartingOffset * ( 1f - posCalculator.PercentInWardPulse);
            }
      
            hookLine.UpdateDots(DeltaTime, posCalculator);
            return Out;
        }

        public bool CheckSkipTap()
        {
            return posCalculator.CheckSkipTap(ProtectFromEarlyTaps);
        }

        public HookTapAcuracy TapNow(out bool FOrceFail)
        {
            // The force-fail check runs even when this hook has already been tapped.
            posCalculator.CHeclForceFailOnTap(out FOrceFail);

            HookTapAcuracy Out = HookTapAcuracy.None;

            // A second tap on the same hook returns None, so it starts no wave and sets no
            // accuracy.
            if (!posCalculator.HasTapped )
            {
                Out = posCalculator.TapThis( SPeedMultiplier);
            }
            return Out;
        }

        public void DrawHookMoverV2(Vector2 Centre)
        {
            hookLine.DrawHookLine(Centre);
        }

        public void SetPositionOnRotate()
        {
            // The base length is 200. It is rotation-matched, enlarged in landscape, and its Y is
            // then stretched or reduced by the screen-ratio multiplier.
            float HookMaxLength = 200f;
            HookMaxLength = OrientationMath.GetScaleToMatchRotation(HookMaxLength, false);

            if (Orientation.IsLandscape)
            {
                HookMaxLength *= FlagSettings.ScaleFactorForSteam * FlagSettings.ExtraScaleForFishingHookGame;
            }
            StartingOffset = DirectionaVector * HookMaxLength;

            if (Orientation.IsLandscape)
            {
                StartingOffset.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
               StartingOffset.Y *= Sengine.ScreenRationReductionMultiplier.Y;
            }

            hookLine.SetPositionsOnRotate(StartingOffset);

            // Resets the hook to full extension. The next update with a nonzero inward pulse moves
            // it back.
            Offset = StartingOffset;
           
        }
    }
}
