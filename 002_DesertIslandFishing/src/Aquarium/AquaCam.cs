/*
 * Places the aquarium camera for the current screen orientation. SetAquaCam sets the world origin
 * and scale, then SetCamUp hard-sets the camera position from GetLocationForMainGameScreen and
 * pins the zoom origin to the floor line. UpdateCameraManager repeats SetCamUp only on frames
 * where the orientation flipped. Landscape and portrait differ only in which floor height is used.
 */
using Microsoft.Xna.Framework;
using SEngine.Camera;

namespace DesertIslandFishing.Aquarium
{
    class AquaCam
    {
        /// <summary>
        /// Distance of the floor from the bottom of the reference screen, per orientation; both the
        /// camera position and the zoom origin are derived from it.
        /// </summary>
        internal static float FloorHeight_Landscape = 96;
        internal static float FloorHeight_Portait = 117;

        internal static void SetAquaCam()
        {
            SEngine.Sengine.WorldOriginandScale = new Vector3(512f, 0, 1);
            SetCamUp();
        }

        internal static void UpdateCameraManager()
        {
            if (SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetCamUp();
            }
        }

        static private void SetCamUp()
        {
            CameraManager.HardSetCameraPosition(GetLocationForMainGameScreen());

            if (SEngine.Orientation.IsLandscape)
            {
                CameraManager.SetZoomOriginToExactLocation(new Vector2(512f, SEngine.Sengine.ReferenceScreenRes.Y - FloorHeight_Landscape));
            }
            else
            {
                CameraManager.SetZoomOriginToExactLocation(new Vector2(512f, SEngine.Sengine.ReferenceScreenRes.Y - FloorHeight_Portait));
            }
        }
        static internal Vector3 GetLocationForMainGameScreen()
        {
            Vector3 FishTankCameraPos = Vector3.Zero;

            if (SEngine.Orientation.IsLandscape)
            {
                // For a reference height of 768, landscape gives -384 + 96 = -288.
                float height = -SEngine.Sengine.ReferenceScreenRes.Y * 0.5f + FloorHeight_Landscape;
                FishTankCameraPos = new Vector3(0, height, 1);
            }
            else
            {
                float height = -SEngine.Sengine.ReferenceScreenRes.Y * 0.5f + FloorHeight_Portait;
                FishTankCameraPos = new Vector3(0, height, 1);
            }

            return FishTankCameraPos;
        }
    }
}
