/*
 * Maps each island to its sky strip and cloud sprites in the environment sheet, and sets the
 * texture through the ref parameter. The sky lookup falls back to the starting island's strip for
 * unlisted islands. The cloud lookup picks one of three sprites per listed island, or a single
 * large sprite for the winners' island.
 */
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.WorldRenderer.Sky
{
	internal class SkyData
	{
		/// <summary>
		/// Every branch sets the texture to the same sheet. Each rectangle is a 1×160 column that
		/// the sky draw stretches.
		/// </summary>
		internal static Rectangle GetSkyRectangle(IslandName islandname, ref Texture2D SkyTexture)
		{
			SkyTexture = AssetContainer.EnvironmentOne;
			switch (islandname)
			{
			case IslandName.BasicStartingIsland:
				return new Rectangle(1022, 864, 1, 160);
			case IslandName.AntarticaIsland:
				return new Rectangle(1022, 703, 1, 160);
			case IslandName.CoralIsland:
				return new Rectangle(1022, 543, 1, 160);
			case IslandName.SwampIsland:
				return new Rectangle(130, 337, 1, 160);
			case IslandName.KiribatiIsland:
				return new Rectangle(1022, 1888, 1, 160);
			case IslandName.VikingIsland:
				return new Rectangle(1019, 1888, 1, 160);
			case IslandName.TreasureIsland:
				return new Rectangle(1016, 1888, 1, 160);
			case IslandName.EricsIsland:
				SkyTexture = AssetContainer.EnvironmentOne;
				return new Rectangle(133, 337, 1, 160);
			case IslandName.WinnersIsland:
				SkyTexture = AssetContainer.EnvironmentOne;
				return new Rectangle(1025, 864, 1, 160);
			default:
				return new Rectangle(1022, 864, 1, 160);
			}
		}

		internal static Rectangle GetCloud(IslandName islandname, ref Texture2D SkyTexture)
		{
			SkyTexture = AssetContainer.EnvironmentOne;
			// Islands with no cloud branch, such as the swamp, get this empty rectangle, so their
			// clouds have no visible area.
			Rectangle result = new Rectangle(0, 0, 0, 0);
			if (islandname == IslandName.BasicStartingIsland)
			{
				// Next(0, 3) yields 0, 1 or 2, so one of the three cases always matches.
				switch (Game1.Rnd.Next(0, 3))
				{
				case 0:
					result = new Rectangle(129, 982, 106, 22);
					break;
				case 1:
					result = new Rectangle(129, 1006, 80, 18);
					break;
				case 2:
					result = new Rectangle(210, 1009, 75, 15);
					break;
				}
			}
			else if (islandname == IslandName.AntarticaIsland)
			{
				// The antarctic and coral islands share the same three cloud sprites.
				switch (Game1.Rnd.Next(0, 3))
				{
				case 0:
					result = new Rectangle(603, 1001, 106, 23);
					break;
				case 1:
					result = new Rectangle(129, 901, 81, 18);
					break;
				case 2:
					result = new Rectangle(211, 913, 76, 15);
					break;
				}
			}
			else if (islandname == IslandName.CoralIsland)
			{
				switch (Game1.Rnd.Next(0, 3))
				{
				case 0:
					result = new Rectangle(603, 1001, 106, 23);
					break;
				case 1:
					result = new Rectangle(129, 901, 81, 18);
					break;
				case 2:
					result = new Rectangle(211, 913, 76, 15);
					break;
				}
			}
			else if (islandname == IslandName.VikingIsland)
			{
				switch (Game1.Rnd.Next(0, 3))
				{
				case 0:
					result = new Rectangle(654, 1891, 106, 23);
					break;
				case 1:
					result = new Rectangle(581, 1914, 81, 18);
					break;
				case 2:
					result = new Rectangle(663, 1917, 76, 15);
					break;
				}
			}
			else if (islandname == IslandName.TreasureIsland)
			{
				switch (Game1.Rnd.Next(0, 3))
				{
				case 0:
					result = new Rectangle(474, 1909, 106, 23);
					break;
				case 1:
					result = new Rectangle(580, 1894, 73, 19);
					break;
				case 2:
					result = new Rectangle(498, 1893, 75, 15);
					break;
				}
			}
			else if (islandname == IslandName.WinnersIsland)
			{
				SkyTexture = AssetContainer.EnvironmentOne;
				result = new Rectangle(1512, 0, 509, 152);
			}
			return result;
		}
	}
}
