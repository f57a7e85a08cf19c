/*
 * Maps each HUD icon button type to its source rectangle on a sprite sheet, or to its glow
 * rectangle when IsForGlow is set, for use as the icon's draw region.
 */
using System;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.GeneralUI.GameHUD
{
	class IconButtonData
	{
		/// <summary>
		/// Both rectangles start as a 1x1 region at the origin. Each case sets the normal one, and
		/// sets the glow one only when IsForGlow is true. The flag then picks which one is
		/// returned.
		/// </summary>
		internal static Rectangle GetIconRect(IconButtonType iconbuttontype, bool IsForGlow = false)
		{
			// Returned as-is for any enum value that has no case below.
			Rectangle temprect = new Rectangle(0, 0, 1, 1);

			// Stays 1x1 for cases that set no glow, such as ReserveReel, CODIcon, JunkMail,
			// IslandTicket and UnknownLocked, so asking for their glow returns this 1x1 region.
			Rectangle tempRectGlow = new Rectangle(0, 0, 1, 1);


			switch (iconbuttontype)
			{
				case IconButtonType.Journal:
					temprect = new Rectangle(0, 940, 75, 84);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(435, 738, 89, 98);
					}
					break;

				case IconButtonType.HeroSelect:
					temprect = new Rectangle(162, 937, 81, 87);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(244, 921, 95, 103);
					}
					break;

				case IconButtonType.ReserveReel:
					temprect = new Rectangle(246, 933, 106, 91);
					break;

				case IconButtonType.TackleBox:
					temprect = new Rectangle(76, 946, 85, 78);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(525, 738, 99, 92);
					}
					break;

				case IconButtonType.Options:
					temprect = new Rectangle(330, 835, 87, 75);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(909, 738, 101, 89);
					}
					break;

				case IconButtonType.Close:
					// Close has no rectangle here, so asking for it throws whether or not glow is
					// requested.
					throw new Exception("WAT IS THIS FUNCTION?");

				case IconButtonType.FishMap:
					temprect = new Rectangle(0, 872, 89, 67);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(625, 738, 104, 82);
					}
					break;

				case IconButtonType.PalmPilot:
					temprect = new Rectangle(368, 738, 66, 77);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(730, 738, 80, 91);
					}
					break;

				// Shop and ShopIcon share one rectangle and one glow.
				case IconButtonType.Shop:
				case IconButtonType.ShopIcon:
					temprect = new Rectangle(418, 837, 120, 106);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(898, 332, 126, 118);
					}
					break;
				
				// Same rectangle as Shop, but with no glow.
				case IconButtonType.CODIcon:
					temprect = new Rectangle(418, 837, 120, 106);
					break;

				// Its glow rectangle is the same one Journal uses.
				case IconButtonType.ConnectToFriends:
					temprect = new Rectangle(626, 821, 75, 84);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(435, 738, 89, 98);
					}
					break;

				case IconButtonType.MusicPlayer:
					temprect = new Rectangle(717, 952, 101, 72);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(876, 833, 115, 86);
					}
					break;

				case IconButtonType.MicroGames:
					temprect = new Rectangle(819, 940, 69, 84);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(791, 833, 84, 98);
					}
					break;
			
				case IconButtonType.Home:
					temprect = new Rectangle(702, 830, 88, 79);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(922, 578, 102, 93);
		
					}
					break;

				case IconButtonType.Aquarium:
					temprect = new Rectangle(90, 862, 79, 75);
					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(444, 578, 93, 89);
					}
					break;

				case IconButtonType.JunkMail:
					temprect = new Rectangle(366, 233, 54, 60);
					break;

				case IconButtonType.IslandTicket:
					temprect = new Rectangle(819, 339, 78, 39);

					break;

				case IconButtonType.EnvelopeMailMessage:
					temprect = new Rectangle(241, 845, 82, 75);

					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(812, 738, 96, 89);
					}

					break;

				case IconButtonType.CustomizeIsland:
					temprect = new Rectangle(890, 935,87, 89);

					if (IsForGlow)
					{
						tempRectGlow = new Rectangle(0, 769, 101, 102);
					}

					break;

				case IconButtonType.UnknownLocked:
					temprect = new Rectangle(487, 53, 82, 82);
					break;

			}


			// Checked after the switch, so it also applies to cases that never set a glow.
			if (IsForGlow)
			{
				return tempRectGlow;
			}

			return temprect;
		}
	}
}
