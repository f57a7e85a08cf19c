/*
 * Radar icon sprite with two modes fixed at construction. One is a collection icon at base scale 1
 * anchored at its centre; the other is a pulsing icon at base scale 3 with a fixed origin. The
 * icon starts active, and SetActive switches it on or off.
 */
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Journal
{
	internal class MiniRadarIcon : SEngine.GameObject
	{
		public MiniRadarIcon(bool _IsForCollectionIcon)
		{
            DrawRect = new Rectangle(419, 496, 40, 40);
			this.IsForCollectionIcon = _IsForCollectionIcon;
			if (this.IsForCollectionIcon)
			{
				this.basescale = 1f;
				base.SetDrawOriginToCentre();
			}
			else
			{
				this.basescale = 3f;
				base.DrawOrigin = new Vector2(200f, 100f);
			}
			this.bActive = true;
		}

		public void SetActive(bool Active)
		{
			this.bActive = Active;
		}
	
		public void UpdateMiniRadarIcon()
		{
		}

		public void DrawMiniRadarIcon(Vector2 Offset, float Rotationz = 0f)
		{
			if (this.bActive)
			{
				if (!this.IsForCollectionIcon)
				{
					// If the shared fast flashing alpha runs from 0 to 1, this maps it to 0.5 to
					// 1, so the icon pulses without fully disappearing.
					this.fAlpha = SEngine.Objects.FlashingAlpha.Fast.fAlpha * 0.5f + 0.5f;
				}
				this.Rotation = Rotationz;
                Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
            }
		}

		/// <summary>
		/// Collection mode places the icon at fixed offsets, with Y scaled by the portrait
		/// reduction. The other mode resets the location to zero and sets the fixed origin again.
		/// </summary>
		public void SetPositionsOnRotate()
		{
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(basescale, false);
			if (this.IsForCollectionIcon)
			{
				this.vLocation.X = 110f;
				this.vLocation.Y = -55f * SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
				return;
			}
            vLocation = Vector2.Zero;
			this.DrawOrigin = new Vector2(200f, 100f);
		}

		/// <summary>
		/// Tin card layout: half the card's scale, with the origin X set to 90 plus the sprite
		/// width.
		/// </summary>
		public void SetPositionsOnRotateTinderCard(float _Scale)
		{
			this.scale = _Scale * 0.5f;
			base.SetDrawOriginToCentre();
			this.DrawOrigin = new Vector2(90 + base.DrawRect.Width, -50f);
		}

		private float basescale;

		private bool IsForCollectionIcon;
	}
}
