/*
 * Wraps a PerfectCatch set up for a tin card, and at construction records whether the player can
 * catch the given fish. TinDraglManager builds one only to read CanCatchThisFoil when the latest
 * rolled foil fish might end the roll. Drawing and rotation layout are passed on to the wrapped
 * PerfectCatch.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.TackleBox.ProductPage.FishSecrets;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
	internal class BaitManager
	{
		public BaitManager(int FishIndex, Player player, bool IsFoil)
		{
			this.perfectcatch = new PerfectCatch(FishIndex, player);
			this.perfectcatch.SetUpForTinCard(IsFoil);
			this.CanCatchThisFoil = player.livestats.CanCatchThis(FishIndex, player);
		}

		public void UpdateBaitManager()
		{
		}

		public void DrawBaitManager(Vector2 Offset, float Rotation)
		{
			this.perfectcatch.DrawPerfectCatchForTinDrag(Offset, Rotation);
		}

		/// <summary>
		/// In landscape the base offset is scaled by the screen ratio's Y reduction, and scaled
		/// again by scaleModifier when forTindCard is set. Portrait uses a fixed, unscaled offset.
		/// The PerfectCatch gets zero offsets plus the same card flag and modifier.
		/// </summary>
		public void SetPositionsOnRotate(bool forTindCard, float scaleModifier = 1f)
		{
			this.ExtraOffset = new Vector2(-14f, -250f);
			if (SEngine.Orientation.IsLandscape)
			{
				this.ExtraOffset *= SEngine.Sengine.ScreenRationReductionMultiplier.Y;
				if (forTindCard)
				{
					this.ExtraOffset *= scaleModifier;
				}
			}
			else
			{
				this.ExtraOffset = new Vector2(-14f, -202f);
			}
			Vector2 zero = Vector2.Zero;
			this.perfectcatch.SetPositionsOnRotate(0f, 0f, ref zero, ref zero, forTindCard, scaleModifier);
		}

		private PerfectCatch perfectcatch;

		private Vector2 ExtraOffset;

		public bool CanCatchThisFoil;
	}
}
