/*
 * A sky cloud that drifts left at a random speed and turns inactive once past the left boundary it
 * is given. SetNewCloud picks a random cloud sprite for the current island and places it just
 * beyond the right screen edge. SetForStart instead scatters a cloud across the visible width. An
 * inactive cloud is not drawn and can be recycled by calling SetNewCloud again.
 */
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.WorldRenderer.Sky
{
	internal class Cloud : GameObject
	{
		private float Speed;

		private Texture2D SkyTexture;

		public Cloud()
		{
			// New clouds take the base pixel scale. Rotation later replaces it with the
			// rotation-specific scale.
			scale = SceneData.PixelScale;
			SetNewCloud();
		}

		public void SetForStart()
		{
			Vector2 vector = RenderMath.TranslateScreenSpaceToWorldSpace(Sengine.ReferenceScreenRes);
			Vector2 vector2 = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
			vLocation.X = Game1.Rnd.Next((int)vector2.X, (int)vector.X);
		}

		public void SetNewCloud()
		{
			DrawRect = SkyData.GetCloud(GameFlags.GetIslandName(), ref SkyTexture);
			// The speed is a whole number from 20 to 139 scaled by 0.1, so 2.0 to 13.9 units per
			// second.
			Speed = Game1.Rnd.Next(20, 140);
			Speed *= 0.1f;
			vLocation.Y = Game1.Rnd.Next(-400, -100);
			// The origin is the bottom-right corner of the sprite rectangle, so vLocation marks
			// the cloud's bottom-right point.
			DrawOrigin = new Vector2(DrawRect.Width, DrawRect.Height);
			Vector2 vector = RenderMath.TranslateScreenSpaceToWorldSpace(Sengine.ReferenceScreenRes);
			// The start is one scaled cloud width beyond the right edge of the screen in world
			// space, so the cloud slides in from off-screen.
			vLocation.X = vector.X + (float)DrawRect.Width * scale * Sengine.WorldOriginandScale.Z;
			bActive = true;
			if (GameFlags.GetIslandName() == IslandName.WinnersIsland)
			{
				// Next(30, 30) returns 30, so clouds on this island all move at 30 and sit at Y 0.
				Speed = Game1.Rnd.Next(30, 30);
				DrawRect = SkyData.GetCloud(GameFlags.GetIslandName(), ref SkyTexture);
				vLocation.Y = 0f;
				DrawOrigin = new Vector2(DrawRect.Width, DrawRect.Height);
			}
		}

		public void UpdateCloud(float LeftBoundary, float DeltaTime)
		{
			vLocation.X -= Speed * DeltaTime;
			if (vLocation.X < LeftBoundary)
			{
				bActive = false;
			}
		}

		public void DrawCloud()
		{
			if (bActive)
			{
				WorldOffsetDraw(AssetContainer.pointspritebatch, SkyTexture);
			}
		}
	}
}
