/*
 * Shows a sprite that appears at full alpha when ActivatePressCannot is called and then fades out,
 * switching itself inactive once alpha reaches zero. While inactive, both the update and the draw
 * do nothing.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.GameHUD {
	internal class IconPressCannot : GameObject {
		public IconPressCannot() {
			bActive = false;
			DrawRect = new Rectangle(170, 866, 70, 70);
			SetDrawOriginToCentre();
		}

		public void ActivatePressCannot() {
			bActive = true;
			SetAlpha(false, 1.5f, 1f, 0f);
		}

		public void UpaateIconPressCannot() {
			if(bActive) {
				UpdateColours(GameFlags.ReferencedDeltaTime);
				if(fAlpha == 0) {
					bActive = false;
				}
			}
		}

		public void DrawIconPressCannot(Vector2 Offset) {
			if(bActive) {
				Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
			}
		}

		public void SetPositionsOnRotate() {
			scale = OrientationMath.GetScaleToMatchRotation(1);
		}
	}
}
