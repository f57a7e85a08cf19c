/*
 * Layered icon (base, rotating beam, top layer) that tracks a touch over it and reports a tap when
 * the touch ends while it was over the icon. Drawing scales all three layers together by scale, a
 * 1.1 hover boost and, once PopIn has run, the pop lerper's current value.
 */
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Lerp;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.ObjectiveSystem.ObjectiveIcon {
	internal class obj_Icon : GameObject {
		private GameObject SweepingBeam;
		private GameObject TopLater;
		public bool MouseOver;
		private PopLerper poplerper;
		public float ScaleMult;

		public obj_Icon() {
			DrawRect = new Rectangle(97, 540, 71, 71);
			SweepingBeam = new GameObject();
			SweepingBeam.DrawRect = new Rectangle(17, 581, 19, 30);

			TopLater = new GameObject();
			TopLater.DrawRect = new Rectangle(37, 552, 59, 59);
			TopLater.SetDrawOriginToCentre();

			SetDrawOriginToCentre();
			MouseOver = false;
		}

		public void PopIn() {
			poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0, null);
		}

		public bool Updateobj_Icon(float DeltaTime, Player player, Vector2 Offset) {
			if(poplerper != null) {
				poplerper.OnUpdate(DeltaTime);
			}

			SweepingBeam.Rotation += DeltaTime;
			// A positive X in the first touch slot means a touch is down; the hit area is
			// DrawRect's size times scale, without the hover boost.
			if(player.player.touchinput.MultiTouchTouchLocations[0].X > 0) {
				if(MathStuff.CheckPointCollision(true, Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0])) {
					player.livestats.TouchedAnIcon = true;
					MouseOver = true;
				} else {
					MouseOver = false;
				}
			} else if(MouseOver) {
				MouseOver = false;
				return true;
			}
			return false;
		}

		public void Drawobj_Icon(Vector2 Offset) {
			// Reset each draw; e.g. hovered while the pop value is 1.5 gives 1.65.
			// ObjectiveIconManager reads ScaleMult after this call to size its contents.
			ScaleMult = 1;
			if(MouseOver) {
				ScaleMult = 1.1f;
			}
			if(poplerper != null) {
				ScaleMult *= poplerper.CurrentValue;
			}
			base.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset, scale * ScaleMult, fAlpha);
			SweepingBeam.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset, scale * ScaleMult, fAlpha);
			TopLater.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset, scale * ScaleMult, fAlpha);
		}

		public void SetPositionsOnRotate() {
			float BaseScale = OrientationMath.GetScaleToMatchRotation(1);
			if(Orientation.IsLandscape) {
				// Landscape multiplies the rotation scale by ScaleFactorForSteam; all three layers
				// share the result.
				BaseScale *= FlagSettings.ScaleFactorForSteam;
			}
			scale = BaseScale;
			SweepingBeam.scale = BaseScale;
			TopLater.scale = BaseScale;
		}
	}
}
