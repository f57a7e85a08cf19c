/*
 * Keeps a pool of clouds, starting with 2 to 4 spread across the screen. On a random timer it
 * respawns the first inactive cloud, or adds a new one if every cloud is active. Each update
 * passes the world-space left screen edge as the boundary for removing clouds.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.WorldRenderer.Sky
{
	internal class CloudManager
	{
		private List<Cloud> clouds;

		private float SpawnNewCloudTimer;

		public CloudManager()
		{
			clouds = new List<Cloud>();
			int num = Game1.Rnd.Next(2, 5);
			for (int i = 0; i < num; i++)
			{
				Cloud cloud = new Cloud();
				cloud.SetForStart();
				clouds.Add(cloud);
			}
		}

		private void SetNewTimer()
		{
			// A whole number from 30 to 349 scaled by 0.1 gives a wait of 3.0 to 34.9 seconds.
			SpawnNewCloudTimer = Game1.Rnd.Next(30, 350);
			SpawnNewCloudTimer *= 0.1f;
		}

		public void UpdateCloudManager(float DeltaTime)
		{
			Vector2 vector = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
			for (int i = 0; i < clouds.Count; i++)
			{
				clouds[i].UpdateCloud(vector.X, DeltaTime);
			}
			// The timer starts at 0, so the first update already tries a spawn. With a full
			// starting pool, that spawn adds a new cloud.
			SpawnNewCloudTimer -= DeltaTime;
			if (SpawnNewCloudTimer <= 0f)
			{
				SetNewTimer();
				bool flag = false;
				for (int j = 0; j < clouds.Count; j++)
				{
					// Only the first inactive cloud is reused per spawn; the flag stops later ones
					// from being reset.
					if (!(flag || clouds[j].bActive))
					{
						flag = true;
						clouds[j].SetNewCloud();
					}
				}
				if (!flag)
				{
					// A new cloud's constructor already places it off the right edge. It keeps the
					// base pixel scale until the next rotation.
					Cloud item = new Cloud();
					clouds.Add(item);
				}
			}
		}

		public void DrawCloudManager()
		{
			for (int i = 0; i < clouds.Count; i++)
			{
				clouds[i].DrawCloud();
			}
		}

		public void SetPositionsOnRotate()
		{
			for (int i = 0; i < clouds.Count; i++)
			{
				clouds[i].scale = SceneData.GetPixelScaleForRotation();
			}
		}
	}
}
