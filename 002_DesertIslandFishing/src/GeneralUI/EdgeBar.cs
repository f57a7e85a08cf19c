/*
 * Draws a vertical bar from three stacked sprites: a fixed base piece, a one-pixel-high interior
 * stretched by VScale, and a top cap lifted to the end of that stretch. SetPositionsOnRotate has
 * to run before DrawEdgeBar, since it fills VScale, the cap's offset and the sideways shift; until
 * then these keep their default zero values. CloseBar starts an alpha fade on all three pieces,
 * which only advances while UpdateEdgeBar is called each frame.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI {
	internal class EdgeBar : GameObject {
		private GameObject Interior;
		private GameObject TopEnd;
		private Vector2 VScale;
		private Vector2 SidewaysOffset;
		private bool UseOffset;
		private bool IsOnLet;

		public EdgeBar(bool DrawFromBottom = true, bool DrawSideways = true, bool IsLeft = false) {
			UseOffset = DrawSideways;
			IsOnLet = IsLeft;
			DrawRect = new Rectangle(364, 192, 16, 7);
			Interior = new GameObject();
			TopEnd = new GameObject();
			Interior.DrawRect = new Rectangle(364, 183, 16, 1);
			TopEnd.DrawRect = new Rectangle(364, 170, 16, 7);
			// Interior and cap are anchored bottom-left, so the interior's Y scale and the cap's
			// negative Y both extend upward from the shared draw position.
			TopEnd.SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
			Interior.SetDrawOriginToPoint(DrawOriginPosition.BottomLeft);
			SetDrawOriginToPoint(DrawOriginPosition.Centre);
		}

		public void CloseBar() {
			Interior.SetAlpha(true, 0.3f, 0f, 0f);
			TopEnd.SetAlpha(true, 0.3f, 0f, 0f);
			SetAlpha(true, 0.3f, 0f, 0f);
		}

		public void UpdateEdgeBar(float DeltaTime) {
			UpdateColours(DeltaTime);
			Interior.UpdateColours(DeltaTime);
			TopEnd.UpdateColours(DeltaTime);
		}

		public void DrawEdgeBar(Vector2 Position) {
			Position += SidewaysOffset;
			Draw(AssetContainer.spriteBatch, AssetContainer.SpriteSheet, Position);
			Interior.Draw(AssetContainer.spriteBatch, AssetContainer.SpriteSheet, Position, VScale);
			TopEnd.Draw(AssetContainer.spriteBatch, AssetContainer.SpriteSheet, Position);
		}

		public void SetPositionsOnRotate(float FullHeight) {
			scale = OrientationMath.GetScaleToMatchRotation(1f);
			if(Orientation.IsLandscape) {
				// In landscape the height is multiplied by ScreenRatioUpwardsMultiplier.Y and then
				// by ScreenRationReductionMultiplier.Y; in portrait it is used as given.
				FullHeight *= Sengine.ScreenRatioUpwardsMultiplier.Y;
				VScale.Y = FullHeight * Sengine.ScreenRationReductionMultiplier.Y;
			} else {
				VScale.Y = FullHeight;
			}

			VScale.X = scale;
			// The cap's local Y is minus the stretched height, so it sits where the interior ends;
			// e.g. FullHeight 100 in portrait gives -100.
			TopEnd.vLocation.Y = -VScale.Y;
			TopEnd.scale = scale;
			if(UseOffset) {
				// Shift is half the scaled base width, to the right, or to the left when IsOnLet
				// is set; e.g. width 16 at scale 2 gives 16.
				SidewaysOffset = new Vector2(DrawRect.Width * scale * 0.5f, 0f);
				if(IsOnLet) {
					SidewaysOffset = -SidewaysOffset;
				}
			}
		}
	}
}
