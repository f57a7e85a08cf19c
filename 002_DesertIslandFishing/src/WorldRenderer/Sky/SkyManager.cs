/*
 * Owns the sky backdrop and the cloud pool. Updates go only to the clouds. Drawing paints the sky
 * first so clouds appear over it, and rotation re-scales only the clouds.
 */
namespace DesertIslandFishing.WorldRenderer.Sky
{
	internal class SkyManager
	{
		private Sky sky;

		private CloudManager skymanager;

		public SkyManager()
		{
			sky = new Sky();
			skymanager = new CloudManager();
		}

		public void UpdateSkyManager(float DeltaTime)
		{
			skymanager.UpdateCloudManager(DeltaTime);
		}

		public void DrawSkyManager()
		{
			sky.DrawSky();
			skymanager.DrawCloudManager();
		}

		public void SetPositionsOnRotate()
		{
			skymanager.SetPositionsOnRotate();
		}
	}
}
