/*
 * Defines FishEntryBox, a GameObject fish-entry box built from an icon size and bar height, with
 * update, draw and rotate-layout methods.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry
{
	class FishEntryBox : GameObject
	{

		Vector2 Vscale;


		public FishEntryBox(float IconSize, float Barheight)
		{

		}


		public void UpdateFishEntryBox()
		{


		}

		public void DrawFishEntryBox()
		{

		}

		public void SetPositionsOnRotate()
		{

		}
	}
}
