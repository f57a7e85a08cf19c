/*
 * Eases the camera's zoom value (the Z of the world origin and scale) from a start to an end value
 * over a set time. SetLerpToGo arms it, and UpdateCameraLerper advances it each frame until it
 * finishes. CurrentTime is only ever added to, so a fresh instance is needed for each lerp.
 */
using Microsoft.Xna.Framework;
using SEngine.Camera;
using SEngine;
using SEngine.Lerp;

namespace DesertIslandFishing.CameraClasses
{
    class CameraLerperSin
    {
        SinCurveType curvetype;
        float TotalTime;
        float CurrentTime;


        bool IsLerpingZDepth;
        float StartZ;
        float EndZ;

        bool Active;

        public void SetLerpToGo
            (float TimeForLerp,
            SinCurveType _curvetype
            , float _StartZ
            , float _EndZ
            )
        {
            curvetype = _curvetype;
            IsLerpingZDepth = true;
            StartZ = _StartZ;
            EndZ = _EndZ;

            

            Active = true;
            TotalTime = TimeForLerp;
        }


        public void UpdateCameraLerper(float DeltaTime)
        {
            if (Active == true)
            {
                CurrentTime += DeltaTime;
                // Linear progress, e.g. 2s into a 4s lerp gives 0.5, clamped to 1 before easing.
                float CurrentLerpPoint = CurrentTime / TotalTime;
                if (CurrentLerpPoint >= 1)
                { CurrentLerpPoint = 1; }
                CurrentLerpPoint = SinCurves.GetCustomCurve(CurrentLerpPoint, curvetype);
                // Writes target and current Z together, so the value snaps to the eased point with
                // no extra smoothing on top.
                Sengine.TargetWorldOriginandScale.Z = StartZ + ((EndZ - StartZ) * CurrentLerpPoint);
                Sengine.WorldOriginandScale.Z = Sengine.TargetWorldOriginandScale.Z;

               

                // The stop test reads the eased value, so the lerp ends once the curve's output
                // reaches 1.
                if (CurrentLerpPoint >= 1)
                { Active = false; }
            }
        }
    }
}
