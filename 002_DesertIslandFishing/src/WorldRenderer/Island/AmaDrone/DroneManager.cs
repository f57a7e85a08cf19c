/*
 * Wraps one drone. It starts the drone's fly-in when another part of the game sets the static
 * request flag, and passes update, draw and rotation calls through to it.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.WorldRenderer.Island.AmaDrone
{
	internal class DroneManager
	{
		private Drone drone;

		/// <summary>
		/// A one-shot request that any code can set; the next update clears it and starts the
		/// fly-in.
		/// </summary>
		internal static bool ActivateDroneNow;

		public DroneManager()
		{
			drone = new Drone();
		}

		public void UpdateDroneManager(float DeltaTime, Player player)
		{
			// The drone is updated before the fly-in starts, so a requested fly-in first advances
			// on the following update.
			drone.UpdateDrone(DeltaTime, player);
			if (ActivateDroneNow)
			{
				ActivateDroneNow = false;
				drone.StartFlyIn();
			}
		}

		public void DrawDroneManager()
		{
			drone.DrawDrone();
		}

		public void SetPositionsOnRotate(Vector2 LocationOfIsland, float SCale)
		{
			// Scale and location are assigned before the drone's own rotation handler runs, so
			// that handler sees the new values.
			drone.scale = SCale;
			drone.vLocation = LocationOfIsland;
			drone.SetPositionsOnRotate(false, SCale);
		}
	}
}
