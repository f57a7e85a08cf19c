/*
 * Small marker sprite on a tin card that is visible only after SetNewFish receives true. It is
 * laid out from the parent card's scale and drawn at the card's location with the card's rotation.
 */
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Tutorials.Individual;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
	internal class TindNew : SEngine.GameObject
	{
		public TindNew()
		{
			this.DrawRect = new Rectangle(278, 676, 23, 7);
		}

		public void SetNewFish(bool IsNew)
		{
			this.bActive = IsNew;
		}

		public void UpdateTindNew()
		{
		}

		public void DrawTindNew(Vector2 Location, float _Rotation)
		{
			if (this.bActive)
			{
				this.Rotation = _Rotation;
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location);
			}
		}

		/// <summary>
		/// Centre-anchored and then shifted by fixed amounts. In portrait the scale halves and the
		/// origin doubles, so origin times scale, the drawn offset from the anchor, stays the same.
		/// </summary>
		public void SetPositionsOnRotate(float ParentScale)
		{
			this.scale = ParentScale;
			base.SetDrawOriginToPoint(SEngine.DrawOriginPosition.Centre);
			DrawOrigin.Y += 17f;
			DrawOrigin.X += 74f;
			if (!SEngine.Orientation.IsLandscape)
			{
				this.scale *= 0.5f;
				this.DrawOrigin *= 2f;
			}
		}

		private FishRarity rarity;
	}
}
