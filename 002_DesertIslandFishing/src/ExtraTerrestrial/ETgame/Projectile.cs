/*
 * Runs a single hazard that waits until the player has scrolled a random distance, then spawns at
 * the right edge at one of four heights and slides left, setting WasKilled on the character when
 * it overlaps them. SetForLaunch arms the countdown. UpdateProjectile counts it down each frame,
 * launches, moves and hit-tests the projectile. DrawProjectile draws only while bActive is set,
 * and SetPositionsOnRotate rescales the sprite after a screen rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Audio;

namespace DesertIslandFishing.ExtraTerrestrial.ETgame
{
	/// <summary>
	/// This class will kill the player's character, if the player hits it.
	/// </summary>
	class Projectile : GameObject
	{
		#region attributes...
		/// <summary>
		/// Leftward speed in units per second, added on top of the distance the world scrolled this
		/// frame.
		/// </summary>
		private float ProjectileSpeed;
		private bool IsDeepFloor;

		/// <summary>
		/// Remaining scroll distance before launch. UpdateProjectile counts it down, and
		/// SetForLaunch re-rolls it only once it is at or below zero.
		/// </summary>
		private float DistancePlayerMustMoveBeforeFire;
		/// <summary>
		/// Set at launch so the countdown stops until SetForLaunch clears it again.
		/// </summary>
		private bool HasBeenFired;
		#endregion

		#region public methods...
		public Projectile() 
		{
			bActive = false;
			ProjectileSpeed = 300;
			DrawRect = new Rectangle(0, 86, 7, 5);
			SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
		}

		public void SetForLaunch()
		{
			// Re-arms only when the previous countdown has run out and nothing is in flight, so
			// repeated calls don't reset a pending launch. Next(0, 1024) gives 0 to 1023.
			if (DistancePlayerMustMoveBeforeFire <= 0 && bActive == false)
			{
				DistancePlayerMustMoveBeforeFire = Game1.Rnd.Next(0, 1024);
				HasBeenFired = false;
			}
		}

		public void UpdateProjectile(float DistanceMoved, ETCharacter etcharacter, float DeltaTime)
		{
			if (bActive == false && HasBeenFired == false)
			{
				// Scrolling counts down toward launch; armed with 500 and scrolling 120 per frame,
				// the launch happens on the fifth frame (500 - 600 < 0).
				DistancePlayerMustMoveBeforeFire -= DistanceMoved;
				if (DistancePlayerMustMoveBeforeFire <= 0)
				{

					bActive = true;
					// The Y given here is always replaced by one of the four switch cases below.
					vLocation = new Vector2(1200, ETData.FloorHeight);
					// Next(0, 4) yields 0 to 3: a lane 200 or 80 units above either the normal or
					// the deeper floor.
					int i = Game1.Rnd.Next(0, 4);
					float DistanceAboveFloor = 80f;
					float flyingHeight = 200f;
					switch (i)
					{
						case 0:
							vLocation.Y = ETData.FloorHeight - flyingHeight;
							break;
						case 1:
							vLocation.Y = ETData.DeeperFloorHeight - flyingHeight;
							break;
						case 2:
							vLocation.Y = ETData.FloorHeight - DistanceAboveFloor;
							break;
						case 3:
							vLocation.Y = ETData.DeeperFloorHeight - DistanceAboveFloor;
							break;
					}

					HasBeenFired = true;
					
					SoundEffectsManager.PlaySpecificSound(SoundEffectType.ETprojectile);
				}
			}

			if (bActive == true)
			{
				ColourCycle(0.4f, 1f, 1f, 0, 1, 0, 0);
				UpdateColours(DeltaTime);
				// Moves with the scroll plus its own speed; scroll 5 with DeltaTime 0.016 gives 5
				// + 300 * 0.016 = 9.8 units left this frame.
				vLocation.X -= DistanceMoved;
				vLocation.X -= ProjectileSpeed * DeltaTime;
				// Going past X 0 deactivates it, but the hit test below still runs for this frame.
				if (vLocation.X < 0)
				{
					bActive = false;
				}

				// Hit when the projectile spans the character from 0.15 of its width ahead to 0.5
				// of its width behind its X, with length scale * DrawRect.Width, and its Y lies
				// within ETSize.Y above the character's Y.
				if (etcharacter.vLocation.X + (etcharacter.ETSize.X * 0.15f) <
					 vLocation.X) //is in front of player
				{
					if (etcharacter.vLocation.X - (etcharacter.ETSize.X * 0.5f) >
									vLocation.X - (scale * DrawRect.Width) //is behind the end of the project
					 )
					{
						if (vLocation.Y <= etcharacter.vLocation.Y && vLocation.Y >= etcharacter.vLocation.Y - etcharacter.ETSize.Y)
						{
							etcharacter.WasKilled = true;
						}
					}
				}
			}
		}

		public void DrawProjectile(Vector2 Offset)
		{
			if (bActive == true)
				Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
		}

		public void SetPositionsOnRotate()
		{
			// The hit test's length uses scale, so it changes with the rotation-dependent pixel
			// size too.
			scale = OrientationMath.GetScaleToMatchRotation(SceneData.RetroPixelSize, false);
		}
		#endregion
	}
}
