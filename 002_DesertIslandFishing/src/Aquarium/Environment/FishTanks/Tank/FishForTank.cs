/*
 * A fish sprite shown inside an aquarium tank. It takes its sprite rectangle and rotation from the
 * player's fish data for the given index. Each frame it advances its own oscillator and draws at
 * the tank location plus the current swim offset.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.Tank
{
	internal class FishForTank : GameObject
	{
		private DualSinOscillator SwimOffset;

		public FishForTank(int FishIndex, Player player)
		{
			// Random amplitudes in 0.2–0.8, and two whole-number settings of 3 or 4 because Next's
			// upper bound is exclusive, so each fish bobs out of step with the others.
			SwimOffset = new DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.8f, Game1.Rnd), MathStuff.getRandomFloat(0.2f, 0.8f, Game1.Rnd), Game1.Rnd.Next(3, 5), Game1.Rnd.Next(3, 5));
			DrawRect = player.fishdata.fish[FishIndex].DrawRect;
			Rotation = player.fishdata.fish[FishIndex].GetRotationOffsetToRadians();
			SetDrawOriginToCentre();
		}

		public void UpdateFishForTank(float DeltaTime)
		{
			SwimOffset.UpdateDualSinOscillator(DeltaTime);
		}

		public void DrawFishForTank(Vector2 TankLoc)
		{
			// Position is rebuilt from the tank location on every draw, so the oscillator must
			// have been updated first or the fish stays still.
			vLocation = TankLoc + SwimOffset.CurrentOffset;
			WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.FishTexture);
		}

		public void SetPositionsOnRotate(float _scale)
		{
			scale = _scale;
		}
	}
}
