/*
 * Builds the current island's decorations and sorts each into one of three lists: behind the
 * island, front pets, or ordinary. Separate draw calls let the caller draw each group at its own
 * depth around the island. Updates cover all three lists; the rotation handler covers the ordinary
 * and behind-island lists.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.WorldRenderer.Island.Decorations
{
	internal class DecorationManager
	{
		private List<Decoration> decorations;

		private List<Decoration> BehindIslanddecorations;

		private List<Decoration> frontpets;

		public DecorationManager(Player player)
		{
			decorations = new List<Decoration>();
			BehindIslanddecorations = new List<Decoration>();
			frontpets = new List<Decoration>();
			List<DecorationName> list = IslandData.getdeorations(GameFlags.GetIslandName(), player);
			for (int i = 0; i < list.Count; i++)
			{
				Decoration decoration = new Decoration(list[i]);
				// Behind-island is checked first, so a decoration marked both behind-island and
				// front-pet goes to the behind list.
				if (decoration.IsBehindIsland)
				{
					BehindIslanddecorations.Add(decoration);
				}
				else if (decoration.frontPet)
				{
					frontpets.Add(decoration);
				}
				else
				{
					decorations.Add(decoration);
				}
			}
		}

		public void UpdateDecorationManager(float DeltaTime)
		{
			for (int i = 0; i < BehindIslanddecorations.Count; i++)
			{
				BehindIslanddecorations[i].UpdateDecoration(DeltaTime);
			}
			for (int j = 0; j < decorations.Count; j++)
			{
				decorations[j].UpdateDecoration(DeltaTime);
			}
			foreach (Decoration frontpet in frontpets)
			{
				frontpet.UpdateDecoration(DeltaTime);
			}
		}

		/// <summary>
		/// Intended to be drawn before the island so these decorations end up under it.
		/// </summary>
		public void DrawDecorationbehingIsland(Vector2 IslandLocation)
		{
			for (int i = 0; i < BehindIslanddecorations.Count; i++)
			{
				BehindIslanddecorations[i].DrawDecoration(IslandLocation);
			}
		}

		public void DrawDecorationManager(Vector2 IslandLocation)
		{
			for (int i = 0; i < decorations.Count; i++)
			{
				decorations[i].DrawDecoration(IslandLocation);
			}
		}

		public void DrawFrontPets(Vector2 IslandLocation)
		{
			for (int i = 0; i < frontpets.Count; i++)
			{
				frontpets[i].DrawDecoration(IslandLocation);
			}
		}

		public void SetPositionsOnRotate()
		{
			for (int i = 0; i < decorations.Count; i++)
			{
				decorations[i].SetPositionsOnRotate();
			}
			for (int j = 0; j < BehindIslanddecorations.Count; j++)
			{
				BehindIslanddecorations[j].SetPositionsOnRotate();
			}
		}
	}
}
