/*
 * One page of a help guide that scrolls sideways. Its text is fetched by page number, pages are
 * set 1024 units apart, and swipe arrows report which way the user tapped.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using SEngine.Rendering;

namespace DesertIslandFishing.RadarGuide.HelpGuide
{
	class GuidePage
	{


		BuyDes buydescription;
		Vector2 VlocationForPage;
		SwipeArrows swipearrows;

		public GuidePage(int PageNumber)
		{
			// Page text comes from consecutive localization ids, e.g. page 3 uses 2069.
			string messagetosay = Localization.GetText(2066+ PageNumber);
			buydescription = new BuyDes(messagetosay, false);

			//Offset
			VlocationForPage.X = (1 + PageNumber) * 1024;

			swipearrows = new SwipeArrows();

		}


		public int UpdateGuidePage(Player player, Vector2 Offset, bool AllowTaps)
		{

			int UpDownAmount = 0;
			// The arrows are checked every frame at full alpha. AllowTaps only decides whether
			// their -1 or 1 result is passed on.
			int proda = this.swipearrows.UpdateSwipeArrows(1f, player);
			if (AllowTaps)
			{
				if (proda != 0)
				{
					UpDownAmount = proda;
				}
			}
	
				return UpDownAmount;

		}

		public void DrawGuidePage(Vector2 Offset, Vector2 ExtraOffset, bool BlockRight)
		{
			// The page is skipped when its combined X is past 1536 or below -512. For example,
			// page 1 sits at 2048 and is not drawn when both offsets are zero.
			if (ExtraOffset.X + Offset.X + VlocationForPage.X > 1536f)
			{
				return;
			}


			if (ExtraOffset.X + VlocationForPage.X + Offset.X < -512f)
			{
				return;
			}

			

			buydescription.DrawBuyDes(Offset + VlocationForPage + ExtraOffset, 1f);

			// The left arrow is always drawn, and BlockRight hides the right one.
			this.swipearrows.DrawSwipeArrows(1f, true, !BlockRight, 1f, Offset + VlocationForPage+ExtraOffset);
		}


		public void SetPositionsOnRotate()
		{
			this.buydescription.SetPositionsOnRotate();
			this.swipearrows.SetPositionsOnRotate(true);
		}

	}
}
