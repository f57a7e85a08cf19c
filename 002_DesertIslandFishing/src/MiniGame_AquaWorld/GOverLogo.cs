/*
 * Shows a game-over logo that slides in vertically and fades out on request. The lerper's value is
 * added to the vertical draw offset. TryToStart is accepted only after that value has reached
 * exactly 0, and only once. After that the alpha fades, and UpdateGOverLogo returns true when
 * alpha reaches 0 so the owner can move on.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Rendering;
namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class GOverLogo : GameObject
    {
        LerpHandler_Float lerper;
        bool Exiting;
        float BaseScale;
        public GOverLogo()
            : base()
        {
            DrawRect = new Rectangle(352, 618, 20, 19);
            SetDrawOriginToCentre();

            lerper = new LerpHandler_Float();
            // The logo starts 768 units above its resting place, and the offset moves to zero.
            lerper.SetLerp(true, -768, 0, 3, false);
            vLocation = new Vector2(512, 300);
            SetPositionsOnRotate();
        }
        public bool UpdateGOverLogo(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            UpdateColours(DeltaTime);
            if (Exiting && fAlpha == 0)
            {
                return true;
            }
            return false;
        }
        public void TryToStart()
        {
            if (lerper.Value == 0 && !Exiting)
            {
                Exiting = true;
                SetAlpha(true, 0.3f, 1f, 0f);
            }
        }
        public void DrawGOverLogo(Vector2 Offset)
        {
            Offset.Y += lerper.Value;
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(8, false);
            BaseScale = scale;
        }
    }
}
