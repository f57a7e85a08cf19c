/*
 * Every method here has an empty body, so constructing or calling it has no effect.
 */
namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.AddFish
{
	internal class AddFishManager
	{
		public AddFishManager()
		{
		}

		public void UpdateAddFishManager()
		{
		}

		public void DrawAddFishManager()
		{
		}

		public void SetpotationsOnRotate()
		{
		}
	}
}
