/*
 * Tick or cross button drawn on a tin card, with a green or red tint chosen in the constructor.
 * Each frame UpdateTickAndCross advances the colour effect and hit-tests the released tap and the
 * current touch against the sprite's box. SetPositionOnRotate must run first, because it sets the
 * scale and the CollisionOffset that the hit test uses. StartFlashing starts a colour effect built
 * from pure green for the tick or pure red for the cross, together with the stored tint.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using System;

namespace DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents
{
	internal class TickAndCross : GameObject
	{
		/// <summary>
		/// Both buttons start from a centred origin and then get mirrored X offsets (-38 for the
		/// tick, 38 for the cross), with the same Y offset.
		/// </summary>
		public TickAndCross(bool _IsTick)
		{
			this.IsTick = _IsTick;
			Vector2 offset = new Vector2(38f, -69f);
			this.DrawRect = new Rectangle(183, 130, 52, 22);
			this.ColourData = new Vector3(0.3372549f, 0.8784314f, 0.47843137f);
			base.SetAllColours(this.ColourData);
			if (!this.IsTick)
			{
				this.DrawRect = new Rectangle(183, 153, 52, 22);
				this.ColourData = new Vector3(0.89411765f, 0.38431373f, 0.27450982f);
				base.SetAllColours(this.ColourData);
            }
            else
            {
                offset.X *= -1f;
			}
            this.SetDrawOriginToCentre();
	        DrawOrigin += offset;
        }

		public void StartFlashing()
		{
			if (this.IsTick)
			{
				base.SetColours(false, 0.1f, 0f, 1f, 0f, this.ColourData.X, this.ColourData.Y, this.ColourData.Z);
				return;
			}
			base.SetColours(false, 0.1f, 1f, 0f, 0f, this.ColourData.X, this.ColourData.Y, this.ColourData.Z);
		}

		/// <summary>
		/// Returns true when the point falls inside the sprite's box, but only while the button is
		/// active and the card's horizontal drag is under 5 units, so a drag is not read as a
		/// press. Points with a negative X are skipped. The current touch is tested after the
		/// released tap and its result replaces the tap's result, so a touch outside the box gives
		/// false even if the release was a hit. Portrait stretches the box height by an extra
		/// portrait multiplier. MouseOver is always false.
		/// </summary>
		public bool UpdateTickAndCross(Player player, Vector2 Offset, float DragX, out bool MouseOver)
		{
			bool result = false;
			base.UpdateColours(GameFlags.ReferencedDeltaTime);
			MouseOver = false;
			if (this.bActive)
			{
				if (player.player.touchinput.ReleaseTapArray[0].X >= 0f && Math.Abs(DragX) < 5f)
				{
                    if (Orientation.IsLandscape)
                    {
                      result = MathStuff.CheckPointCollision(true, Offset + vLocation + CollisionOffset, scale, DrawRect.Width,
                            DrawRect.Height * Sengine.ScreenRationReductionMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]);
					}
					else
					{
						result = MathStuff.CheckPointCollision(true, Offset + vLocation + CollisionOffset, scale, DrawRect.Width, DrawRect.Height * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant * Sengine.ScreenRationReductionMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]);
					}
				}
				if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0f && Math.Abs(DragX) < 5f)
				{
                    if (Orientation.IsLandscape)
                    {
                        result = MathStuff.CheckPointCollision(true, Offset + vLocation + CollisionOffset, scale, DrawRect.Width,
                            DrawRect.Height * Sengine.ScreenRationReductionMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]);
                    }
                    else
                    {
                        result = MathStuff.CheckPointCollision(true, Offset + vLocation + CollisionOffset, scale, DrawRect.Width, DrawRect.Height * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant * Sengine.ScreenRationReductionMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]);
                    }
				}
			}
			return result;
		}

		public void DrawTickAndCross(Vector2 Location, float _Rotation)
		{
			if (this.bActive)
			{
                Rotation = _Rotation;
                Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Location);
            }
		}

		/// <summary>
		/// Scale is the rotation-matched value for a base of 3. CollisionOffset moves the hit box
		/// from the draw origin to the sprite: the origin is negated and half the sprite width is
		/// added. Example: if the centred origin is half the 52-wide sprite, the tick's origin X is
		/// 26 - 38 = -12, so CollisionOffset.X is 12 + 26 = 38 before scaling.
		/// </summary>
		public void SetPositionOnRotate(float scaleModifier = 1f)
		{
            scale = OrientationMath.GetScaleToMatchRotation(3f, false);
			Vector2 vector = new Vector2((float)(base.DrawRect.Width / 2), (float)(base.DrawRect.Height / 2));
			this.CollisionOffset = base.DrawOrigin;
			if (base.DrawOrigin.X > 0f)
			{
				this.CollisionOffset.X = -base.DrawOrigin.X;
				this.CollisionOffset.X += vector.X;
			}
			else
			{
				this.CollisionOffset.X = -base.DrawOrigin.X;
				this.CollisionOffset.X += vector.X;
			}
			this.CollisionOffset.Y = -base.DrawOrigin.Y;
			// Landscape adds half the sprite height to Y, then scales by the scale and again by
			// the screen ratio's Y reduction. Portrait scales by the scale, maps Y through the
			// orientation helper, then subtracts 20 and applies the portrait reduction multiplier.
			if (SEngine.Orientation.IsLandscape)
			{
				this.scale *= SEngine.Sengine.ScreenRationReductionMultiplier.Y * scaleModifier;
				this.CollisionOffset.Y += vector.Y;
				this.CollisionOffset *= this.scale;
				this.CollisionOffset *= SEngine.Sengine.ScreenRationReductionMultiplier.Y;
			}
			else
			{
				this.CollisionOffset *= this.scale;
				this.CollisionOffset.Y = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(this.CollisionOffset.Y);
			}
			if (!SEngine.Orientation.IsLandscape)
			{
				this.CollisionOffset.Y -= 20f;
				this.CollisionOffset.Y *= SEngine.Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			}
		}

		private Vector2 CollisionOffset;

		private bool IsTick;

		private Vector3 ColourData;
	}
}
