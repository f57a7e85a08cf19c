/*
 * Orders island items by the rounded Y of their unrotated world position, smallest first, so items
 * higher on screen draw before lower ones.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.WorldRenderer.Island.Customization
{
	internal class CustItemSortComparator : IComparer<CustItem>
	{
		public int Compare(CustItem thisObj, CustItem thatObj)
		{
			Vector2 vector = thisObj.GetWorldPositionWithoutRotation();
			Vector2 vector2 = thatObj.GetWorldPositionWithoutRotation();
			int num = (int)System.Math.Round(vector.Y);
			int num2 = (int)System.Math.Round(vector2.Y);
			// For example, 10.4 and 10.6 round to 10 and 11, giving -1. Items that round to the
			// same Y compare equal.
			return num - num2;
		}
	}
}
