/*
 * A black sprite-sheet logo, drawn ten times larger and centred slightly right of the reference
 * screen's midpoint.
 */
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.SplashScreen
{
class SplashLogo  : GameObject
{
 public SplashLogo()
        {
            DrawRect = new Rectangle(5, 0, 53, 14);
            SetAllColours(0, 0, 0);
            scale = 10;
            // Because the origin is set to the centre, this point is where the logo's centre
            // lands; X is then nudged 6 units right.
            vLocation = Sengine.ReferenceScreenRes * 0.5f;
            vLocation.X += 6;
            SetDrawOriginToCentre();
        }
        public void DrawSplashLogo()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
        }
}
}
