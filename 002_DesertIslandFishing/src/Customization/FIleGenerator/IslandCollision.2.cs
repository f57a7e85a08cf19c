using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.Customization.FIleGenerator
{
	/// <summary>
	/// Rest of the class: the solid pixels of the island sheet, read from the alpha of the
	/// customization texture (a copy of the environment sheet, with the same layout). A pixel with
	/// any alpha is solid. The texture must be loaded first (AssetContainer.CheckCustomization).
	/// </summary>
	internal partial class IslandCollision
	{
		public IslandCollision()
		{
			Texture2D texture = AssetContainer.EnvironmentOne_Customization ?? AssetContainer.EnvironmentOne;
			Color[] pixels = new Color[texture.Width * texture.Height];
			texture.GetData(pixels);

			Collision = new bool[texture.Width, texture.Height];
			for (int y = 0; y < texture.Height; y++)
			{
				for (int x = 0; x < texture.Width; x++)
				{
					Collision[x, y] = pixels[y * texture.Width + x].A > 0;
				}
			}
		}
	}
}
