/*
 * Holds static camera state for the fishing game: the horizon placement, default zoom, the logo
 * zoom transitions and per-frame zoom control. UpdateCameraManager resets the camera to the
 * horizon when play leaves the aquarium, sets a tension-based zoom target during fishing, and then
 * advances any active CameraLerperSin. A running lerper writes Z directly, so a logo transition
 * can override zoom changes made earlier in the same frame.
 */
using Microsoft.Xna.Framework;
using SEngine.Camera;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing
{
    class FishingCameraManager
    {


        /// <summary>
        /// Replaced by 768 minus the floor height each time SetCameraToHorizonPosition runs.
        /// </summary>
        static float ScreenPositionOfHorizon = 600;

        static CameraClasses.CameraLerperSin cameralerper;
        internal static void SetCameraToHorizonPosition()
        {
            ScreenPositionOfHorizon = 768 - WorldData.World_FloorHeight;
            
            // Zoom origin is pinned to the horizon at screen X 512, so zooming scales around the
            // horizon line.
            CameraManager.HardSetCameraPosition(new Vector3(0,-100, GetDefaultZoom()), false);
            CameraManager.SetZoomOriginToExactLocation(new Vector2(512, ScreenPositionOfHorizon));
        }

        internal static void SetStartCamForCharacterLogo()
        {
            Sengine.WorldOriginandScale.Z = 1.5f;
            Sengine.TargetWorldOriginandScale.Z = Sengine.WorldOriginandScale.Z;
            
        }

        internal static void DoPullOutForLogo()
        {
            cameralerper = new CameraClasses.CameraLerperSin();
            // Zooms out over 4 seconds from the current Z (1.5 if SetStartCamForCharacterLogo ran
            // first) to 0.75.
            cameralerper.SetLerpToGo(4.0f, SinCurveType.Standard_025Ease, Sengine.WorldOriginandScale.Z, 0.75f);

        }

        internal static float GetDefaultZoom()
        {
            float zoom = 1; 
            // Big picture mode zooms out to 0.7 instead of the normal 1.
            if (FlagSettings.IsBigPictureMode)
            { zoom = 0.7f; }

            return zoom;
        }

        internal static void GoBackToGameCamFromLogoZoom(float TransitionTime)
        {
            cameralerper = new CameraClasses.CameraLerperSin();
            cameralerper.SetLerpToGo(TransitionTime, SinCurveType.Standard_025Ease, Sengine.WorldOriginandScale.Z, GetDefaultZoom());
        }



        /// <summary>
        /// Only cleared here, when the game state is no longer Aquarium; setting it is left to
        /// other code.
        /// </summary>
        internal static bool isinaquariam = false;
        internal static void UpdateCameraManager(float DeltaTime, Player player)
        {

            if (isinaquariam == true)
            {
                if (Game1.gamestate != GAMESTATE.Aquarium)
                {
                

                    isinaquariam = false;
                    SetCameraToHorizonPosition();
                }
            }
            else
            {
                if (Game1.gamestate == GAMESTATE.FishingGame)
                {
                    bool CameraFollowRope = true;
                    float TGTInGmezoom = 0;
                    if (player.livestats.TensionIsACtive == true)
                    {
                        CameraFollowRope = false;

                        // Zooms in as the line nears snapping: with default 1 and
                        // PercentToTensionSnap 0.25, the target is 1 + 0.7 * 0.75 = 1.525, and at
                        // 1 it falls back to the default.
                        TGTInGmezoom = GetDefaultZoom() + (0.7f * (1 - player.livestats.PercentToTensionSnap));
                    }
                    else
                    {
                        if ((player.livestats.IsOnGreen == true))
                        {
                            TGTInGmezoom = GetDefaultZoom();
                        }
                        else
                        {
                            TGTInGmezoom = GetDefaultZoom();
                        }
                    }

                    // A new camera lerp starts only when the target changes, so the same target
                    // does not restart it every frame.
                    if ((Sengine.TargetWorldOriginandScale.Z != TGTInGmezoom))
                    { CameraManager.SetCameraPositionWithLerp(new Vector3(Sengine.TargetWorldOriginandScale.X, Sengine.TargetWorldOriginandScale.Y, TGTInGmezoom), 0.7f, CameraFollowRope); }
                }

            }

            // Runs even after the lerp has finished, which is harmless because it returns early
            // once inactive.
            if (cameralerper != null)
            { cameralerper.UpdateCameraLerper(DeltaTime); };
        }




        /// <summary>
        /// Turns a height above the floor into a screen Y value starting from the floor height.
        /// Landscape scales the height by the screen's upward Y multiplier, while portrait first
        /// applies the rotation scale and then the portrait upward multiplier.
        /// </summary>
        public static float GetOffsetFromFloor(float PositionRelativeToFloor )
        {
            float ScreenPosition = WorldData.World_FloorHeight;
            if (Orientation.IsLandscape == true)
            {
                ScreenPosition += (float)(PositionRelativeToFloor * Sengine.ScreenRatioUpwardsMultiplier.Y);  
            }
            else
            {
                PositionRelativeToFloor = OrientationMath.GetScaleToMatchRotation(PositionRelativeToFloor, true);
                PositionRelativeToFloor = PositionRelativeToFloor * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                ScreenPosition +=
                  (float)(PositionRelativeToFloor );
            }
            return ScreenPosition;
            
        }
    }


}
