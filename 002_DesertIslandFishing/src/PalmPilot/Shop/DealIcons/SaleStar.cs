/*
 * Adds nothing to GameObject; its only member is an empty constructor.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.PalmPilot.Shop.DealIcons
{
	class SaleStar:GameObject
	{
		public SaleStar ()
		{
		}
	}
}
