/*
 * Moves the camera as a cutscene event. On its first update after PlayEvent it may snap the camera
 * to the start vector, then asks CameraManager to lerp toward the end vector. The event ends once
 * the engine's world origin reaches that target. A tap or the base timer interrupts it, and the
 * interrupt starts the lerp again at skipMultiplier times the speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Camera;
using SEngine.Input;

namespace PixelCharacter.Cutscenes
{
	public class CameraEvent : BaseEvent
	{
		//we don't need camera prev because you can always just run the same event in reverse
		Vector3 startLocation;
		Vector3 endLocation ;
		float lerpSpeed ;
		bool UseCameraStart;
		float threshold;

		bool hasDoneInitialCameraSet;

		public CameraEvent()
		{
			startLocation = Vector3.Zero;
			endLocation = Vector3.Zero;
			lerpSpeed = 1f;
		}

		/// <summary>
		/// With the default interrupt delay of 0, an interruptible event skips itself on its first
		/// timed update. Pass -1 to leave the tap as the only way to interrupt.
		/// </summary>
		public CameraEvent(Vector3 _startLocationAndScale, Vector3 _endLocationAndScale, float _lerpSpeed, bool _canInterrupt, float _interruptDelay = 0, float cameraEndTargetThreshold = 0, bool _UseCameraStart = true)
		{
			UseCameraStart = _UseCameraStart;
			startLocation = _startLocationAndScale;
			endLocation = _endLocationAndScale;
			lerpSpeed = _lerpSpeed;

			threshold = cameraEndTargetThreshold;

			eventData.canInterrupt = _canInterrupt;
			eventData.interruptDelay = _interruptDelay;
		}

		public void HardSetStartLocation(Vector3 _startLocationAndScale)
		{
			startLocation = _startLocationAndScale;
			CameraManager.HardSetCameraPosition (startLocation, false);
		}

		public override void EndEvent()
		{
			base.EndEvent();
		}

		public override void PlayEvent()
		{
			base.PlayEvent();
		}

		public override void InterruptEvent()
		{
			base.InterruptEvent();
			CameraManager.SetCameraPositionWithLerp(endLocation, lerpSpeed * eventData.skipMultiplier, true);
		}

		public override void UpdateEvent(float DeltaTime, TouchInput touchInput)
		{
			base.UpdateEvent(DeltaTime, touchInput);

			if (eventData.startEvent && !eventData.eventFinished) {
				if (!hasDoneInitialCameraSet) {
					hasDoneInitialCameraSet = true;
					if (UseCameraStart) {
						CameraManager.HardSetCameraPosition (startLocation, false);
					}
					// If base.UpdateEvent already interrupted on this same frame, this first lerp
					// also runs at the skip speed.
					CameraManager.SetCameraPositionWithLerp (endLocation, eventData.eventInterrupted ? lerpSpeed * eventData.skipMultiplier : lerpSpeed, true);
				} 

				if (eventData.canInterrupt) {
					if (!eventData.eventInterrupted) {
						// A positive X in the first tap slot counts as a tap.
						if (touchInput.MultiTouchTapArray [0].X > 0) {
							InterruptEvent ();
							touchInput.EmptyTouchInput (false);
						}
					}
				}

				// With a threshold, only X and Y are tested, as a box around the target: an end of
				// (100, 50) with threshold 4 accepts X from 96 to 104 and Y from 46 to 54. Without
				// a threshold, the whole Vector3, Z included, must match exactly.
				if (threshold > 0) {
					if (SEngine.Sengine.WorldOriginandScale.X <= endLocation.X + threshold && SEngine.Sengine.WorldOriginandScale.X >= endLocation.X - threshold
					    && SEngine.Sengine.WorldOriginandScale.Y <= endLocation.Y + threshold && SEngine.Sengine.WorldOriginandScale.Y >= endLocation.Y - threshold) {
						EndEvent ();
					}
				} else if (SEngine.Sengine.WorldOriginandScale == endLocation) {
					EndEvent ();
				}
			}
		}
	}
}
