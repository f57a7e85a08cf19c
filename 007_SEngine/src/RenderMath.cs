using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// World and screen space. Screen space is in reference units. The camera
    /// (Sengine.WorldOriginandScale) shows world point X,Y at Sengine.ZoomOrigin, zoomed by Z.
    /// Objects at a Z depth (GameObject.SetZDepth) follow the camera by ZDepth_Inverted
    /// (1 - depth): depth 0.5 scrolls at half speed, a negative depth faster; their sprites keep
    /// the plain zoom so pixel art is not resized by distance.
    /// </summary>
    public static class RenderMath
    {
        public static void SetUpScreenRatio()
        {
            Sengine.CalculateScreenRatios();
        }
        public static Vector2 TranslateWorldSpaceToScreenSpace(Vector2 WorldPosition)
        {
            Vector3 cam = Sengine.WorldOriginandScale;
            return Sengine.ZoomOrigin + (WorldPosition - new Vector2(cam.X, cam.Y)) * cam.Z + CameraShake.ShakeOffset;
        }
        public static Vector2 TranslateScreenSpaceToWorldSpace(Vector2 ScreenPosition)
        {
            Vector3 cam = Sengine.WorldOriginandScale;
            return (ScreenPosition - CameraShake.ShakeOffset - Sengine.ZoomOrigin) / cam.Z + new Vector2(cam.X, cam.Y);
        }
        public static Vector2 TranslateWorldOffsetDistanceToScreenSpace(GameObject go, bool XOnly, bool YOnly = false, float OffsetX = 0f, float OffsetY = 0f)
        {
            return TranslateWorldOffsetDistanceToScreenSpace(go.vLocation, go.ZDepth_Inverted, XOnly, YOnly, OffsetX, OffsetY);
        }
        /// <summary>
        /// XOnly: only X follows the camera, Y stays as given. YOnly: only Y follows. The offset
        /// is added in screen space afterwards.
        /// </summary>
        public static Vector2 TranslateWorldOffsetDistanceToScreenSpace(Vector2 WorldPosition, float ZDepthInverted, bool XOnly, bool YOnly, float OffsetX, float OffsetY)
        {
            Vector3 cam = Sengine.WorldOriginandScale;
            Vector2 rtn = Sengine.ZoomOrigin + (WorldPosition - new Vector2(cam.X, cam.Y)) * cam.Z * ZDepthInverted + CameraShake.ShakeOffset;
            if (XOnly)
            {
                rtn.Y = WorldPosition.Y;
            }
            if (YOnly)
            {
                rtn.X = WorldPosition.X;
            }
            return rtn + new Vector2(OffsetX, OffsetY);
        }
        /// <summary>
        /// The world distance a width on screen spans at a depth: depth pieces scroll slower, so
        /// width 100 at depth 0.5 spans 200 world units.
        /// </summary>
        public static float GetThisObjectWidthAsZDepth(float Width, float ZDepth)
        {
            return Width / (1f - ZDepth);
        }
    }
}
