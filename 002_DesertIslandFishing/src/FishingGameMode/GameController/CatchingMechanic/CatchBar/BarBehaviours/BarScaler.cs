/*
 * Changes the catch zone's height over the catch according to the fish's BarScalerInfo. CatchZone
 * passes the remaining-time fraction each frame, which is 1 at the start and falls to 0.
 * InstantScaling shrinks the height in Steps eased jumps. The other modes interpolate linearly
 * between a start and an end height and ask CatchZone to recompute its perfect bands.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar.BarBehaviours
{
    class BarScaler
    {
        private BarScalerInfo ref_scalerinfo;

        private float YScale;

        private int Cntr;
        private LerpHandler_Float lerper;

        private float NextTarget;
        private float SegemntSize;

        private float StartScale;
        private float EndScaleDiff;

        private float NextTargetPercentage;
        private float TargetPercentChunk;
        public BarScaler(BarScalerInfo scalerinfo,float _YScale, ref float FullLengthOfZone)
        {
            ref_scalerinfo = scalerinfo;
            YScale = _YScale;

            Cntr = 0;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1.0f, 1.0f, 3.0f, false);

            // Example for InstantScaling: TargetScale 0.4 and Steps 3 give TargetPercentChunk 0.2
            // and a first threshold of 0.8, then 0.6 and 0.4, ending at 40% of the original
            // height.
            if (ref_scalerinfo.scalingtype == ScalingType.InstantScaling)
            {
                SegemntSize = 1 - ref_scalerinfo.TargetScale;
                SegemntSize *= YScale; ;
                SegemntSize /= ref_scalerinfo.Steps;

                NextTarget = YScale - SegemntSize;

                TargetPercentChunk = 1 - ref_scalerinfo.TargetScale;
                TargetPercentChunk /= ref_scalerinfo.Steps;
                NextTargetPercentage = 1 - (TargetPercentChunk); ;
            }
            else
            if (ref_scalerinfo.scalingtype != ScalingType.None)
            {
                if (ref_scalerinfo.scalingtype == ScalingType.PercentDown)
                {
                    StartScale = _YScale;
                    EndScaleDiff = _YScale * ref_scalerinfo.TargetScale;
                }
                else
                {
                    StartScale = _YScale * ref_scalerinfo.StartinhScale;
                    EndScaleDiff = _YScale;
                }


                // Both ends are held to at least 2 units before EndScaleDiff becomes the signed
                // span Start − End; that span is negative in the non-PercentDown branch, so the
                // height grows there.
                if (EndScaleDiff < 2)
                {
                    EndScaleDiff = 2;
                }
                if (StartScale < 2)
                {
                    StartScale = 2;
                }

                EndScaleDiff = StartScale - EndScaleDiff;
            }
        }
        public void UpdateBarScaler(ref Vector2 vScale, float PercentComplete, float DeltaTime, ref Vector2 PerfectZoneScale, ref bool ForceCheck)
        {
            if (ref_scalerinfo.scalingtype != ScalingType.None)
            {
                if (ref_scalerinfo.scalingtype == ScalingType.InstantScaling)
                {
                    lerper.UpdateLerpHandler(DeltaTime);
                    // Each time the remaining fraction drops under the threshold, the height
                    // multiplier eases to that threshold; after Steps jumps, Cntr blocks any
                    // further shrinking.
                    if (PercentComplete < NextTargetPercentage)
                    {
                        if (Cntr < ref_scalerinfo.Steps)
                        {
                            Cntr++;
                            lerper.SetLerp(false, 1f, NextTargetPercentage, 3.0f, true);
                            NextTargetPercentage -= TargetPercentChunk;
                            NextTarget -= SegemntSize;
                        }
                    }
                    vScale.Y = YScale * lerper.Value;
                }
                else
                {
                    // Linear in the remaining fraction: PercentDown with YScale 100 and
                    // TargetScale 0.5 gives 100 at the start, 75 halfway and 50 at the end, while
                    // the other branch with StartinhScale 0.3 runs from 30 to 100.
                    vScale.Y = StartScale - (EndScaleDiff * (1 - PercentComplete));
                    // Keeps the perfect zone no taller than the growing zone.
                    if (ref_scalerinfo.scalingtype == ScalingType.PercentUp && PerfectZoneScale.Y > vScale.Y)
                    {
                        PerfectZoneScale.Y = vScale.Y;
                    }
                    ForceCheck = true;
                }
            }
        }
    }
}
