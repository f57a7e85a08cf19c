/*
 * Label sprite showing a fish's rarity on a tin card. SetNewFish picks the sprite region from the
 * fish's rarity, SetPositionsOnRotate scales and anchors the label from the parent card's scale,
 * and DrawRarityRenderer draws it at the given location with the card's rotation.
 */
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Tutorials.Individual;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
	internal class RarityRenderer : SEngine.GameObject
	{
		public RarityRenderer()
		{
		}

		/// <summary>
		/// A rarity other than the four listed keeps the previously set sprite region.
		/// </summary>
		public void SetNewFish(Fish fish)
		{
            rarity = fish.GetRarity();
			switch (this.rarity)
			{
			case FishRarity.Common:
				this.DrawRect = new Rectangle(89, 676, 48, 7);
				return;
			case FishRarity.Rare:
				this.DrawRect = new Rectangle(138, 676, 24, 7);
				return;
			case FishRarity.veryRare:
				this.DrawRect = new Rectangle(163, 672, 56, 11);
				return;
			case FishRarity.UltraRare:
				this.DrawRect = new Rectangle(220, 674, 57, 9);
				return;
			default:
				return;
			}
		}

		public void UpdateRarityRenderer()
		{
		}

		public void DrawRarityRenderer(Vector2 Location, float _Rotation)
		{
			this.Rotation = _Rotation;
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location);
		}

		/// <summary>
		/// Anchored at the right-centre point and then shifted by fixed amounts. In portrait the
		/// scale halves and the origin doubles, so origin times scale (the drawn offset from the
		/// anchor) stays the same. After that the origin X moves back by one sprite width.
		/// </summary>
		public void SetPositionsOnRotate(float ParentScale)
		{
			this.scale = ParentScale;
			base.SetDrawOriginToPoint(SEngine.DrawOriginPosition.RightCentre);
			DrawOrigin.Y += 17f;
			DrawOrigin.X -= 70f;
			if (!SEngine.Orientation.IsLandscape)
			{
				this.scale *= 0.5f;
				this.DrawOrigin *= 2f;
				this.DrawOrigin.X -= (float)this.DrawRect.Width * 1f;
			}
		}

		private FishRarity rarity;
	}
}
