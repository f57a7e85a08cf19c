/*
 * Tracks how far the pilot moved horizontally each update, and eases the camera's vertical offset
 * once the guy rises past -300.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;
namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class AquaCam
    {
        float WorldCamPosLastFrame;
        public float DistanceMovedThisFrame;

        public float YPosOfCamera;

        public void UpdateAquaCam(float PilotWorldXpos_WorldSpace, float YPosOfGuy, float DeltaTime)
        {            
            // This is the change since the previous call; the very first call measures from 0.
            DistanceMovedThisFrame = PilotWorldXpos_WorldSpace - WorldCamPosLastFrame;
            WorldCamPosLastFrame = PilotWorldXpos_WorldSpace;

            float DesiredYPos = 0;

            // For example, YPosOfGuy -400 gives a desired offset of 100; anything at or above -300
            // gives 0.
            if (YPosOfGuy < -300)
            {
                DesiredYPos = -(YPosOfGuy + 300);
            }

            if (DesiredYPos != YPosOfCamera)
            {
                float Speed = 4;

                // Moving toward a smaller desired value runs at speed 8 instead of 4.
                if (DesiredYPos < YPosOfCamera)
                {
                    Speed = 8;
                }

                // The camera closes a fraction of the gap each frame. For example, with a desired
                // value of 100, a camera at 0, DeltaTime 0.1 and speed 4, it moves by 40.
                YPosOfCamera += ((DesiredYPos - YPosOfCamera) * DeltaTime) * Speed;

                // It snaps only when returning to 0 and within 1 unit; nonzero targets are
                // approached without snapping.
                if (DesiredYPos == 0 && System.Math.Abs(YPosOfCamera - DesiredYPos) < 1)
                {
                    YPosOfCamera = DesiredYPos;
                }
            }            
        }
    }
}
