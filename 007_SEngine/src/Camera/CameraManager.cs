using Microsoft.Xna.Framework;

namespace SEngine.Camera
{
    /// <summary>
    /// Moves the camera (Sengine.WorldOriginandScale) towards its target
    /// (Sengine.TargetWorldOriginandScale). Each frame closes LerpSpeed * DeltaTime of the
    /// remaining gap, so a higher speed glides in sooner, and it snaps once within
    /// SnapDistance.
    /// </summary>
    public static class CameraManager
    {
        public static float LerpSpeed = 1f;
        public static float SnapDistance = 0.001f;

        /// <summary>
        /// Places the camera at once. StopLerp false leaves the target where it was, so the camera
        /// glides back to it from here.
        /// </summary>
        public static void HardSetCameraPosition(Vector3 PositionAndZoom, bool StopLerp = true)
        {
            Sengine.WorldOriginandScale = PositionAndZoom;
            if (StopLerp)
            {
                Sengine.TargetWorldOriginandScale = PositionAndZoom;
            }
        }
        /// <summary>
        /// Sets the target and the speed to glide there. MoveXY false changes only the zoom
        /// target.
        /// </summary>
        public static void SetCameraPositionWithLerp(Vector3 TargetPositionAndZoom, float Speed, bool MoveXY)
        {
            LerpSpeed = Speed;
            if (MoveXY)
            {
                Sengine.TargetWorldOriginandScale = TargetPositionAndZoom;
            }
            else
            {
                Sengine.TargetWorldOriginandScale.Z = TargetPositionAndZoom.Z;
            }
        }
        public static void SetZoomOriginToExactLocation(Vector2 ScreenLocation)
        {
            Sengine.ZoomOrigin = ScreenLocation;
        }
        public static void UpdateCamera(float DeltaTime)
        {
            Vector3 gap = Sengine.TargetWorldOriginandScale - Sengine.WorldOriginandScale;
            if (gap == Vector3.Zero || DeltaTime <= 0f)
            {
                return;
            }
            float step = System.Math.Min(1f, LerpSpeed * DeltaTime);
            Sengine.WorldOriginandScale += gap * step;
            if ((Sengine.TargetWorldOriginandScale - Sengine.WorldOriginandScale).Length() < SnapDistance)
            {
                Sengine.WorldOriginandScale = Sengine.TargetWorldOriginandScale;
            }
        }
    }
}
