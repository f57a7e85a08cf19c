/*
 * Turns horizontal touch drags or a controller stick into card swipes. A drag past 100 units
 * either way starts an automatic throw that lerps the drag 1024 units further in that direction.
 * When the throw ends, UpdateTindrag returns true once, and new drags wait until the touch is
 * released. With no input, the drag eases back toward zero. AutoSwipe and the direction locks let
 * the manager force or restrict swipes.
 */
using DesertIslandFishing.Audio;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.TindBagel
{
	internal class Tindrag : GameObject
	{
		public Tindrag()
		{
			this.returnlerper = new LerpHandler_Float();
			// returnlerper eases the drag back toward 0 after release. While dragging, its value
			// is overwritten with the drag length, so the ease-back starts from wherever the drag
			// stopped.
			this.returnlerper.SetLerp(false, 0f, 0f, 3f, true);
			this.Tollerance = 100f;
			SwipeRightOnly = false;
            SwipeLeftOnly = false;
			this.lerper = new LerpHandler_Float();
		}

		/// <summary>
		/// A right auto-swipe also reports StartedRightSwipe on the next update, just as a dragged
		/// right swipe reports it.
		/// </summary>
		public void AutoSwipe(bool SwipeRight)
		{
			this.StartSwipe(SwipeRight);
			if (SwipeRight)
			{
				this.PlayerUsedButtonInputToswipeRight_ReturnStartedFinalSwipeNextFrame = true;
			}
		}

		public void SetSwipeRightOnly()
		{
			this.SwipeRightOnly = true;
		}

        public void SetSwipeLefttOnly(bool SetLeftOnly)
        {
            SwipeLeftOnly = SetLeftOnly;
        }

		/// <summary>
		/// Returns true only on the frame a throw completes. While DoNotAllowNewSwipeToBeStarted is
		/// set, only a throw that is already running moves on.
		/// </summary>
		public bool UpdateTindrag(Player player, float DeltaTime, out bool StartedRightSwipe, bool DoNotAllowNewSwipeToBeStarted)
		{
			StartedRightSwipe = false;
			if (this.PlayerUsedButtonInputToswipeRight_ReturnStartedFinalSwipeNextFrame)
			{
				StartedRightSwipe = true;
				this.PlayerUsedButtonInputToswipeRight_ReturnStartedFinalSwipeNextFrame = false;
			}
			if (this.IsAutoThrowing)
			{
				this.lerper.UpdateLerpHandler(DeltaTime);
				if (!this.AutoSwipeIsGoingRight)
				{
					// The lerp's target sets the direction. Example: a throw begun at 120 ends at
					// 120 + 1024 = 1144 going right, or at 120 - 1024 = -904 going left.
					this.XDragLength = this.LerpStartPoint + this.lerper.Value * 1024f;
				}
				else
				{
					this.XDragLength = this.LerpStartPoint + this.lerper.Value * 1024f;
				}
				if (this.lerper.Value == this.lerper.TargetValue)
				{
					this.IsAutoThrowing = false;
					this.XDragLength = 0f;
					this.lerper = new LerpHandler_Float();
					// The drag resets to 0 and new drags are blocked until the finger lifts, so
					// one continuing drag cannot throw the next card too.
					this.BlockUntilRelease = true;
					return true;
				}
			}
			else if (!DoNotAllowNewSwipeToBeStarted)
			{
				if (this.BlockUntilRelease)
				{
					// While blocked, the return lerp is reset to rest at 0.
					this.returnlerper.SetLerp(true, 0f, 0f,3f, true);
					if (!player.player.touchinput.DragActive)
					{
						this.BlockUntilRelease = false;
					}
				}
				if (!this.BlockUntilRelease)
				{
					if (player.player.touchinput.DragActive || (FlagSettings.UsingController && player.inputmap.XLStick_Tindrag != 0f))
					{
						if (FlagSettings.UsingController && player.inputmap.XLStick_Tindrag != 0)
						{
							// The stick eases the drag toward the stick value times 200, closing
							// the gap at 10 times the frame's delta. Example: from 0 at full stick
							// with a delta of 0.016, the first step adds 200 × 0.16 = 32.
							if (this.XDragLength != player.inputmap.XLStick_Tindrag * 200f)
							{
								this.XDragLength += (player.inputmap.XLStick_Tindrag * 200f - this.XDragLength) * DeltaTime * 10f;
							}
						}
						else
						{
							this.XDragLength += player.player.touchinput.DragVectorThisFrame.X;
						}
						// A right swipe is refused while left-only is set, and a left swipe while
						// right-only is set; the drag still follows the input in both cases.
						if (this.XDragLength > this.Tollerance && !this.SwipeLeftOnly)
						{
							this.StartSwipe(true);
							StartedRightSwipe = true;
						}
						else if (this.XDragLength < -this.Tollerance && !this.SwipeRightOnly)
						{
							this.StartSwipe(false);
                        }
                        returnlerper.Value = XDragLength;
					}
					else
					{
                        returnlerper.UpdateLerpHandler(DeltaTime);
                        XDragLength = returnlerper.Value;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Plays the swoosh, keeps the current drag as the start point, and lerps from 0 to 1 or -1
		/// at speed 2. The same lerp object is reused here, and Update replaces it after each
		/// throw.
		/// </summary>
		private void StartSwipe(bool SwipeRIght)
		{
			SoundEffectsManager.PlaySpecificSound(SoundEffectType.Swoosh, 0f, 1f);
			this.IsAutoThrowing = true;
			this.LerpStartPoint = this.XDragLength;
			if (SwipeRIght)
			{
				this.lerper.SetLerp(true, 0f, 1f, 2f, true);
			}
			else
			{
				this.lerper.SetLerp(true, 0f, -1f, 2f, true);
			}
			this.AutoSwipeIsGoingRight = SwipeRIght;
		}

		public float XDragLength;

		private float Tollerance;

		private bool IsAutoThrowing;

		private float LerpStartPoint;

		private LerpHandler_Float lerper;

		private LerpHandler_Float returnlerper;

		private bool BlockUntilRelease;

		private bool AutoSwipeIsGoingRight;

        private bool SwipeRightOnly;

        private bool SwipeLeftOnly;

		private bool PlayerUsedButtonInputToswipeRight_ReturnStartedFinalSwipeNextFrame;
	}
}
