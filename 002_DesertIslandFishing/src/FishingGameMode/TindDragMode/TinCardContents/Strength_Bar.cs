/*
 * Bar sprite for a tin card with a BarPointer drawn over it. SetSTrength hands the fish drop and
 * player to the pointer. Drawing renders the bar first and then the pointer, using the same offset
 * and rotation, and the rotation layout rescales both.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
	internal class Strength_Bar : SEngine.GameObject
	{
		public Strength_Bar()
		{
			this.DrawRect = new Rectangle(183, 226, 131, 9);
			base.SetDrawOriginToCentre();
			this.DrawOrigin.Y = 40f;
			this.barpointer = new BarPointer();
		}

		public void SetSTrength(FishDrop fishdrop, Player player)
		{
			this.barpointer.SetToughness(fishdrop, player);
		}

		public void UpdateStrength_Bar()
		{
		}

		public void DrawStrength_Bar(Vector2 Offset, float _Rotation)
		{
			this.Rotation = _Rotation;
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
			this.barpointer.DrawBarPointer(Offset, _Rotation);
		}

		/// <summary>
		/// Starts from a base scale of 3 matched to the current rotation. Landscape also multiplies
		/// by the screen ratio's Y reduction and by scaleModifier. In portrait the bar ignores
		/// scaleModifier, but the pointer still receives it.
		/// </summary>
		public void SetPositionsOnRotate(float scaleModifier = 1f)
		{
            scale = OrientationMath.GetScaleToMatchRotation(3f, false);
			if (Orientation.IsLandscape)
			{
				this.scale *= Sengine.ScreenRationReductionMultiplier.Y * scaleModifier;
			}
			this.barpointer.SetPositionsOnRotate(scaleModifier);
		}

		private BarPointer barpointer;
	}
}
