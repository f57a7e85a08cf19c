/*
 * A left or right page arrow for a paged tank catalogue. It is hit-tested against the first touch
 * point and reports a tap only on release. It is drawn slightly enlarged while the touch is over
 * it, and placed near one screen edge whenever the orientation changes.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy
{
	internal class PageArrow : GameObject
	{
		private bool IsLeft;

		private bool MouseOver;

		public PageArrow(bool IsLEft)
		{
			MouseOver = false;
			IsLeft = IsLEft;
			if (IsLeft)
			{
				DrawRect = new Rectangle(332, 144, 11, 15);
			}
			else
			{
				DrawRect = new Rectangle(344, 144, 11, 15);
			}
			SetAllColours(TankSummary.TextCly);
		}

		/// <summary>
		/// Returns true only on the frame the touch lifts after being inside the arrow. While
		/// touching, MouseOver tracks whether the point is inside. When no touch is present, an
		/// earlier hover is cleared and reported once. Sliding off before lifting cancels the tap.
		/// </summary>
		public bool UpdateSwipeArrows(Player player)
		{
			// An X of zero or less here means no touch is currently down.
			if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
			{
				// The hit box is 2 units larger than the sprite in each dimension, which makes the
				// small arrow easier to tap.
				if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width + 2, DrawRect.Height + 2, player.player.touchinput.MultiTouchTouchLocations[0]))
				{
					MouseOver = true;
				}
				else
				{
					MouseOver = false;
				}
			}
			else if (MouseOver)
			{
				MouseOver = false;
				return true;
			}
			return false;
		}

		public void DrawPageArrow(float _Alpha, Vector2 Offset)
		{
			float d = 1f;
			if (MouseOver)
			{
				// A 20% enlargement gives hover feedback.
				d = 1.2f;
			}
			Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, Offset, scale * d, _Alpha);
		}

		public void SetPositionsOnRotate(bool PullInForFrame)
		{
			scale = OrientationMath.GetScaleToMatchRotation(5f, false);
			SetDrawOriginToCentre();
			// The default inset is 50 units from the edge, so the left arrow sits at 50 and the
			// right at 974 on a 1024-wide layout. Pulling in for the frame uses 100 times the
			// portrait reduction multiplier and shrinks the scale by the same factor.
			float num = 50f;
			if (PullInForFrame)
			{
				num = 100f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
				scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			}
			if (IsLeft)
			{
				vLocation = new Vector2(num, 350f);
			}
			else
			{
				vLocation = new Vector2(1024f - num, 350f);
			}
		}
	}
}
