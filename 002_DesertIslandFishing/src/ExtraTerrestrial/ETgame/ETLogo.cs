/*
 * Title logo sprite: a fixed source rectangle centred at (512, 300), tinted once in the
 * constructor, with its scale recalculated for the screen rotation from three times
 * SceneData.PixelScale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Rendering;
namespace DesertIslandFishing.ExtraTerrestrial.ETgame
{
    class ETLogo : GameObject
    {
        public ETLogo()
        {
            DrawRect = new Rectangle(0, 116, 59, 23);
            SetDrawOriginToCentre();
            SetAllColours(1, 1, 0.5f);
            vLocation.X = 512;
            vLocation.Y = 300;

        }

        public void UpdateLogo(float DeltaTime)
        {

        }
        public void DrawLogo(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
        }
        public void SetPositonsOnRotate()
        {
            base.scale = OrientationMath.GetScaleToMatchRotation(SceneData.PixelScale * 3);

        }

    }
}
