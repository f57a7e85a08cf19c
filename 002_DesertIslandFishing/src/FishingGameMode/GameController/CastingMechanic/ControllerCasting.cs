/*
 * Measures an upward left-stick sweep for a controller cast. It waits for the stick to start
 * rising, then adds to PercentThrough for each new highest Y, giving more for faster motion, and
 * reports done once the stick reaches the top. StartCast must run before the first update to set
 * the baseline and thresholds.
 */
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar;

namespace DesertIslandFishing.FishingGameMode.GameController.CastingMechanic
{
    class ControllerCasting
    {
        Vector2 YStickPosLastFrame;
        Vector2 StartingPos;

        float TimeOfDrag;
        bool WaitingForMax;
        float SameAreaTimer;
        float AreaBlock;

        static float Fastest = 0.1f;
        static float Mid = 0.3f;
        static float Lowest = 1f;

        public float PercentThrough;
        float MustPerformEntierSweepLessThanThisForPerfect;
        float WorstFullSweepTime;
        float HighestPositionHeld;

        public float XOffsetPrecision;
        public void StartCast(Player player)
        {
            StartingPos = player.inputmap.LStick_Unfiltered;
            YStickPosLastFrame = player.inputmap.LStick_Unfiltered;
            TimeOfDrag = 0;
            WaitingForMax = true;
            HighestPositionHeld = -1;
            // With Fastest 0.1 and Lowest 1, these thresholds are 20 and 2 stick units per second.
            // The stick Y spans 2 units, so 20 is a full sweep in 0.1 seconds.
            MustPerformEntierSweepLessThanThisForPerfect = 2 / Fastest;// y distance over * DeltaTime to be "perfect"
            WorstFullSweepTime = 2 / Lowest;
        }
        // return true if all done
        public bool UpdateControllerCasting(float DeltaTime, Player player)
        {
            bool RetVal = false;

            // Until the stick rises, the starting point follows it, so timing begins at the first
            // upward frame.
            if (WaitingForMax)
            {
                StartingPos = player.inputmap.LStick_Unfiltered;
                if ( player.inputmap.LStick_Unfiltered.Y > YStickPosLastFrame.Y)
                {
                    WaitingForMax = false;
                }
            }
            if (!WaitingForMax)
            {
                TimeOfDrag += DeltaTime;

                float CurrentStickYPos = player.inputmap.LStick_Unfiltered.Y;
                // Only new highs count, so pulling the stick back down and up again adds nothing
                // until it passes its old peak.
                if (CurrentStickYPos > HighestPositionHeld)
                {
                    HighestPositionHeld = CurrentStickYPos;
                    float DeltaDistanceNow = (player.inputmap.LStick_Unfiltered.Y + 1) - (YStickPosLastFrame.Y + 1);

                    XOffsetPrecision = player.inputmap.LStick_Unfiltered.X * 100;
                    bool CheatAboveTopThreshold = false;
                    // could use the percentage holder to be easy, but a delta is far easier
                    if (DeltaDistanceNow >= (MustPerformEntierSweepLessThanThisForPerfect * DeltaTime) || CheatAboveTopThreshold == true)
                    {
                        // A fast enough move adds half its distance, so a full 2-unit sweep adds
                        // 1.
                        PercentThrough += DeltaDistanceNow * 0.5f;
                    }
                    else if (DeltaDistanceNow <= (WorstFullSweepTime * DeltaTime))// too slow
                    {
                        PercentThrough += (0.0f);
                    }
                    else
                    {
                        // Between the thresholds the gain shrinks as speed falls. At DeltaTime 0.1
                        // the bounds are 2 and 0.2, so a move of 1.1 gives (1.1 - 2) / (0.2 - 2) =
                        // 0.5 and adds 0.1 * 0.1 * 0.5 = 0.005.
                        float DifferenceBetweenBounties = (WorstFullSweepTime * DeltaTime) - (MustPerformEntierSweepLessThanThisForPerfect * DeltaTime);
                        DeltaDistanceNow -= (MustPerformEntierSweepLessThanThisForPerfect * DeltaTime);

                        float Howfaralong = (DeltaDistanceNow) / DifferenceBetweenBounties;
                        float DistanceToAdd = DeltaTime * Fastest;// this is the greatest amount it can gain
                        DistanceToAdd *= (1 - Howfaralong);
                        PercentThrough += DistanceToAdd;
                    }
                }
                // Finishes as soon as the stick is fully up, whatever PercentThrough has reached.
                if (player.inputmap.LStick_Unfiltered.Y >= 1)
                {
                    RetVal = true;
                }
            }
            YStickPosLastFrame =  player.inputmap.LStick_Unfiltered;

            return RetVal;
        }

    }
}
