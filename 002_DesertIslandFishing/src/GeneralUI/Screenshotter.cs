/*
 * Places an icon button from the left-side HUD lerper offset and the catch-of-the-day vertical
 * offset, and recomputes that placement whenever the orientation flips. The icon is not drawn
 * here, and DoScreenshot passes a general share request to the player's social manager.
 */
using DesertIslandFishing.GeneralUI.GameHUD;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using BrasaVel.Share;

namespace DesertIslandFishing.GeneralUI {
	internal class Screenshotter {
		private IconButton icon;
		private Vector2 Offset = new Vector2(0f, 0f);

		public Screenshotter(Player player) {
			icon = new IconButton(IconButtonType.MusicPlayer, OriginDirection.None, player, false);
			SetPositionsOnRotate();
		}

		public void Update(Player player, float DeltaTime) {
			if(Orientation.RotationFlippedThisFrame) {
				SetPositionsOnRotate();
			}
		}

		public void Draw() {
		}

		public void SetPositionsOnRotate() {
			icon.SetPositionsOnRotate();
			var BaseDepth = 80; // 80
			// Landscape keeps 40 fixed and scales the other 80 by the screen ratio; e.g. a
			// multiplier of 1.5 gives 40 + 120 = 160, so Y = 50 + 160 + 75 + offset.
			var DepthAdjusted = 120 - BaseDepth + BaseDepth * Sengine.ScreenRatioUpwardsMultiplier.Y;
			var BaseShifr = 75;
			var CotdOffset = CatchOfTheDay.COD_UI.CatchOfTheDayIcon.CurrentVerticalOffset;
			var XOffset = GameHudManager.leftSideLerper.GetOffset();
			icon.vLocation = new Vector2(40 + XOffset, 50 + DepthAdjusted + BaseShifr + CotdOffset);
			// Portrait replaces the landscape position: X is scaled by the portrait width
			// multiplier and Y uses a fixed 140.
			if(!Orientation.IsLandscape) {
				icon.vLocation = new Vector2((50 + XOffset) * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 140 + BaseShifr + CotdOffset);
			}
		}

		private void DoScreenshot(Player player) {
			player.socialmanager.TakeScreenShotAndShare(ShareTarget.GeneralShare);
		}
	}
}
