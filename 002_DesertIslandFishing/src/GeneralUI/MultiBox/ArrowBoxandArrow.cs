/*
 * A tappable box with an arrow at its lower edge, drawn as a stretched white-pixel frame plus an
 * arrow sprite, with an optional border or drop shadow drawn first behind them.
 * SetPositionsOnRotate sizes the frame, places the arrow and sets the static DropShadowOffset,
 * which BGBox also reads for its shadow. Colours come from SetBGColour; with a drop shadow, the
 * border pieces stay black at DropShadowAlpha. UpdateArrowBoxAndArrow reports a tap on the frame.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.MultiBox {
	internal class ArrowBoxAndArrow : GameObject {
		public GameObject Frame;
		public Vector2 VScale;
		public GameObject FrameBorder;
		private GameObject ArrowBorder;
		public Vector2 VScaleBorder;
		private GameObject Arrow;
		private bool DrawBorder;
		private bool DrawDropShadow;
		/// <summary>
		/// Static and shared by every instance and by BGBox; each SetPositionsOnRotate call
		/// overwrites DropShadowOffset.
		/// </summary>
		internal static float DropShadowAlpha = 0.5f;
		internal static Vector2 DropShadowOffset;

		public ArrowBoxAndArrow(bool _DrawBorder, bool _DrawDropShadow) {
			DrawDropShadow = _DrawDropShadow;
			DrawBorder = _DrawBorder;
			Frame = new GameObject();
			Frame.DrawRect = Game1.WHitePixelRect;
			VScale = new Vector2(60, 35);
			Frame.SetDrawOriginToCentre();

			Arrow = new GameObject();
			Arrow.DrawRect = new Rectangle(82, 58, 11, 6);
			Arrow.SetDrawOriginToPoint(DrawOriginPosition.Centre);

			FrameBorder = new GameObject();
			FrameBorder.DrawRect = Game1.WHitePixelRect;
			VScaleBorder = new Vector2(60, 35);
			FrameBorder.SetDrawOriginToCentre();

			ArrowBorder = new GameObject();
			ArrowBorder.DrawRect = new Rectangle(82, 58, 11, 6);
			ArrowBorder.SetDrawOriginToPoint(DrawOriginPosition.Centre);
			if(DrawDropShadow) {
				ArrowBorder.SetAllColours(0, 0, 0);
				FrameBorder.SetAllColours(0, 0, 0);
				ArrowBorder.SetAlpha(DropShadowAlpha);
				FrameBorder.SetAlpha(DropShadowAlpha);
			}
		}

		public void SetBGColour(Vector3 NewColour, Vector3 BorderColour) {
			Arrow.SetAllColours(NewColour);
			Frame.SetAllColours(NewColour);
			if(!DrawDropShadow) {
				ArrowBorder.SetAllColours(BorderColour);
				FrameBorder.SetAllColours(BorderColour);
			}
		}

		public bool UpdateArrowBoxAndArrow(Vector2 Offset, Player player) {
			bool fired = false;
			// A tap is only tested when the first tap slot has a positive X; the hit area is the
			// frame's VScale size at Offset.
			if(player.player.touchinput.MultiTouchTapArray[0].X > 0) {
				fired = MathStuff.CheckPointCollision(true, Offset, 1, VScale.X, VScale.Y, player.player.touchinput.MultiTouchTapArray[0]);
			}
			return fired;
		}

		public void DrawArrowBoxAndArrow(Vector2 Position) {
			if(DrawBorder || DrawDropShadow) {
				ArrowBorder.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Position + DropShadowOffset);
				FrameBorder.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Position + DropShadowOffset, VScaleBorder);
			}
			Frame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Position, VScale);
			Arrow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Position);
		}

		public void SetPositionsOnRotate() {
			Arrow.scale = OrientationMath.GetScaleToMatchRotation(2);
			VScale = new Vector2(100, 40);
			Vector2 ARG = new Vector2(1, 1);
			// Landscape stretches only the height by ScreenRatioUpwardsMultiplier.Y; portrait
			// fixes the height at 30 and converts the width of 100 through the rotation scale and
			// the portrait width multiplier. ARG carries the same per-axis factors so the border
			// or shadow scales with the box.
			if(Orientation.IsLandscape) {
				VScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
				ARG.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			} else {
				VScale.Y = 30;
				VScale.X = OrientationMath.GetScaleToMatchRotation(VScale.X) * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
				ARG.X = OrientationMath.GetScaleToMatchRotation(ARG.X);
			}

			// Reset first, so the offset stays zero unless the drop-shadow branch sets it, and the
			// border style draws at the box position.
			DropShadowOffset = Vector2.Zero;
			Arrow.vLocation.Y = VScale.Y * 0.5f;
			ArrowBorder.vLocation = Arrow.vLocation;

			if(DrawDropShadow) {
				VScaleBorder = VScale;
				ArrowBorder.scale = Arrow.scale;
				// The shadow is the box's size, shifted by two scaled units; e.g. in landscape ARG
				// is (1, multiplier), so a multiplier of 1.5 gives an offset of (2, 3).
				DropShadowOffset = ARG * 2;
			} else {
				// The border is two scaled units larger on each axis, so one unit shows on each
				// side of the centred frame; e.g. VScale (100, 40) with ARG (1, 1) gives (102,
				// 42).
				VScaleBorder = VScale + ARG * 2;
				ArrowBorder.vLocation = Arrow.vLocation;
				ArrowBorder.scale = Arrow.scale + ARG.X * 0.33f;
			}
		}
	}
}
