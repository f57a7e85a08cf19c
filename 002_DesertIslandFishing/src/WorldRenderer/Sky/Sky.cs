/*
 * Draws the sky as a one-pixel-wide, 160-pixel-high strip from the environment sheet. The strip is
 * stretched across the reference screen width and scaled vertically to fill the reference height.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.WorldRenderer.Sky
{
	internal class Sky : GameObject
	{
		private Vector2 vscale;

		private Texture2D SkyTexture;

		public Sky()
		{
			DrawRect = SkyData.GetSkyRectangle(GameFlags.GetIslandName(), ref SkyTexture);
			// X stretches the one-pixel column to the full width. Y maps the strip's height onto
			// the screen height, such as 768 / 160 = 4.8 for a 768-high reference.
			vscale = new Vector2(Sengine.ReferenceScreenRes.X, Sengine.ReferenceScreenRes.Y / (float)DrawRect.Height);
			// With the origin 2 pixels above the strip's bottom, that row lines up with the world
			// origin's screen Y.
			DrawOrigin.Y = DrawRect.Height - 2;
		}

		public void DrawSky()
		{
			vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(Vector2.Zero);
			// Only the vertical position follows the world origin; the strip is always drawn from
			// the left screen edge.
			vLocation.X = 0f;
			Draw(AssetContainer.pointspritebatch, SkyTexture, Vector2.Zero, vscale);
		}
	}
}
