using Microsoft.Xna.Framework.Graphics;
using SEngine.Camera;
using SEngine.Objects;

namespace SEngine
{
    /// <summary>
    /// The engine's per-frame work: orientation flip flag, camera movement and shake, and the
    /// shared flashing alphas.
    /// </summary>
    public static class Updates
    {
        public static void UpdateEveryFrame(float DeltaTime, GraphicsDevice _GraphicsDevice)
        {
            Sengine.NumberOfUpdates = 1;
            Orientation.UpdateOrientation();
            CameraManager.UpdateCamera(DeltaTime);
            CameraShake.UpdateCameraShake(DeltaTime);
            FlashingAlpha.UpdateFlashingAlphas(DeltaTime);
        }
    }
}
