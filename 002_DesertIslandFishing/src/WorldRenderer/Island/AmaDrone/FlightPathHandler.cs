/*
 * Produces a wandering hover position. A base point eases toward random targets above the origin,
 * picking a new target every few seconds. Two random sine oscillators are added on top for
 * bobbing. Rotation resets the base point to the world origin's X and Y, and each update returns
 * the base point plus the summed offsets.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;

namespace DesertIslandFishing.WorldRenderer.Island.AmaDrone
{
	internal class FlightPathHandler
	{
		private DualSinOscillator dualsin;

		private DualSinOscillator dualsinAlt;

		private Vector2 Position;

		private Vector2 FlightPos;

		private LerpHandler_Float lerper;

		private Vector2 StartPosition;

		private Vector2 TargetLocation;

		private float DelayBetweenMove;

		public FlightPathHandler()
		{
			lerper = new LerpHandler_Float();
			dualsin = new DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.8f, Game1.Rnd), MathStuff.getRandomFloat(0.2f, 0.8f, Game1.Rnd), Game1.Rnd.Next(3, 5), Game1.Rnd.Next(3, 5));
			// The second oscillator has smaller amplitudes and settings of 4 to 7, adding a finer
			// wobble over the main bob.
			dualsinAlt = new DualSinOscillator(MathStuff.getRandomFloat(0.05f, 0.3f, Game1.Rnd), MathStuff.getRandomFloat(0.05f, 0.2f, Game1.Rnd), Game1.Rnd.Next(4, 8), Game1.Rnd.Next(4, 8));
		}

		public Vector2 UpdateFlightPathHandler(float DeltaTime)
		{
			// The base point only moves while the lerp has not reached its target. The lerp runs
			// at half the frame time, so trips take twice as long.
			if (lerper.Value != lerper.TargetValue)
			{
				lerper.UpdateLerpHandler(DeltaTime * 0.5f);
				FlightPos = StartPosition + (TargetLocation - StartPosition) * lerper.Value;
			}
			// DelayBetweenMove starts at 0, so the first update counts it below zero and picks a
			// target at once. After that it is reset to a value between 2 and 7 each time it
			// expires.
			if (DelayBetweenMove >= 0f)
			{
				DelayBetweenMove -= DeltaTime;
				if (DelayBetweenMove <= 0f)
				{
					// Target X is in -900..899 and Y in -400..-51, since Next excludes its upper
					// bound. Every target therefore lies above the origin.
					TargetLocation = new Vector2(Game1.Rnd.Next(-900, 900), Game1.Rnd.Next(-400, -50));
					lerper.SetLerp(true, 0f, 1f, MathStuff.getRandomFloat(0.05f, 0.1f), true);
					DelayBetweenMove = MathStuff.getRandomFloat(2f, 7f);
					// The new trip starts from wherever the base point is now, even if the
					// previous trip had not finished.
					StartPosition = FlightPos;
				}
			}
			dualsin.UpdateDualSinOscillator(DeltaTime);
			dualsinAlt.UpdateDualSinOscillator(DeltaTime);
			Position = dualsinAlt.CurrentOffset + dualsin.CurrentOffset;
			return Position + FlightPos;
		}

		public void SetPositionsOnRotate()
		{
			FlightPos = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);
		}
	}
}
