/*
 * Loads the current island's placed items from the player's customization. It splits them into a
 * back list (unrotated Y below 120) and a front list, each sorted by Y for back-to-front drawing.
 * The two draw methods let the caller paint one group behind other scene parts and the other in
 * front. The island manager's island must exist, because its scale and location are used to work
 * out positions.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.WorldRenderer.Island.Customization
{
	internal class CustItemsHolder
	{
		private List<CustItem> itemsBack;

		private List<CustItem> itemsFront;

		private CustItemSortComparator comparator;

		public CustItemsHolder()
		{
			itemsBack = new List<CustItem>();
			itemsFront = new List<CustItem>();
			comparator = new CustItemSortComparator();
			// The lists are still empty here, so this call has no effect.
			SetPositionsOnRotate();
		}

		public void SetupPlacableItems(Player player)
		{
			List<Vector3Int> thisIslandItems = player.islandCustomization.GetThisIsland((int)GameFlags.GetIslandName()).GetThisIslandItems();
			// Both lists are cleared first, so calling setup again rebuilds instead of
			// duplicating.
			itemsBack.Clear();
			itemsFront.Clear();
			for (int i = 0; i < thisIslandItems.Count; i++)
			{
				Vector2 pos = PlacableItemWithoutRotation(player, thisIslandItems[i]);
				if (pos.Y < 120f)
				{
					itemsBack.Add(new CustItem(player, thisIslandItems[i], pos));
				}
				else
				{
					itemsFront.Add(new CustItem(player, thisIslandItems[i], pos));
				}
			}
			itemsBack.Sort(comparator);
			itemsFront.Sort(comparator);
			SetPositionsOnRotate();
		}

		/// <summary>
		/// Turns a stored origin offset into a world position. It undoes the item's rotation,
		/// corrects Y for the current orientation, flips the sign, scales by the island scale and
		/// adds the island location. For example, at 90°, (10, 4) swaps to (4, 10), then Y is
		/// negated to (4, -10). After the final flip it is (-4, 10), times the island scale, plus
		/// the island location.
		/// </summary>
		private Vector2 PlacableItemWithoutRotation(Player player, Vector3Int itemData)
		{
			float rotation = player.fishdata.fish[itemData.Z].RotationOffset;
			Vector2 item = new Vector2(itemData.X, itemData.Y);
			// At 180°, both axes are negated. At 90° and 270°, the axes are swapped and then one
			// of them is negated.
			if (rotation == 180f)
			{
				item.Y *= -1f;
				item.X = 0f - item.X;
			}
			else if (rotation == 90f || rotation == 270f)
			{
				float num = item.Y;
				item.Y = item.X;
				item.X = num;
				if (rotation == 90f)
				{
					item.Y *= -1f;
				}
				else
				{
					item.X *= -1f;
				}
			}
			if (Orientation.IsLandscape)
			{
				item.Y /= Sengine.ScreenRationReductionMultiplier.Y;
			}
			else
			{
				item.Y /= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
				item.Y /= Sengine.BaseUpwardsDifferentialBetweenRotations;
			}
			// A draw origin moves the sprite opposite to its value, so both axes are negated to
			// get the on-screen displacement.
			item.X *= -1f;
			item.Y *= -1f;
			Vector2 vector = item * IslandManager.island.scale;
			return IslandManager.island.vLocation + vector;
		}

		public void DrawCustItemsBack()
		{
			for (int i = 0; i < itemsBack.Count; i++)
			{
				itemsBack[i].DrawCustItem();
			}
		}

		public void DrawCustItemsFront()
		{
			for (int i = 0; i < itemsFront.Count; i++)
			{
				itemsFront[i].DrawCustItem();
			}
		}

		public void SetPositionsOnRotate()
		{
			for (int i = 0; i < itemsBack.Count; i++)
			{
				itemsBack[i].SetPositionsOnRotate();
			}
			for (int j = 0; j < itemsFront.Count; j++)
			{
				itemsFront[j].SetPositionsOnRotate();
			}
		}
	}
}
