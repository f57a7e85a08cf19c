/*
 * Draws a fixed sprite from the aquarium sheet at a scale supplied by its parent, anchored on its
 * left-centre point.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.Tank.TankButtons
{
	internal class TankButtonManager : GameObject
	{
		private GameObject OtherButton;

		public TankButtonManager()
		{
			DrawRect = new Rectangle(242, 297, 30, 68);
			SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
			// The two adjustments together move the origin 11 units down from the centre-left
			// point.
			DrawOrigin.Y -= 3f;
			DrawOrigin.Y += 14f;
		}

		public void DrawTankButtonManager()
		{
			WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.AquariumSheet);
		}

		public void SetPositionsOnRotate(float ParentScale)
		{
			scale = ParentScale;
		}
	}
}
