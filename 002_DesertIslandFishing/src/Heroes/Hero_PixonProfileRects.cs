/*
 * Maps each hero to a 42 by 42 profile-picture region on a grid stepping 43 pixels, with X and Y
 * of 0, 43 or 86, which leaves one-pixel gaps between cells.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.Heroes
{
	class Hero_PixonProfileRects
	{
		internal static Rectangle GetProfilePic(Hero_Or_FriendName herotype)
		{
			// A hero not listed below falls through the switch and gets a 1 by 1 region at the
			// origin.
			Rectangle Value = new Rectangle (0, 0, 1, 1);
			switch (herotype)
			{
			case Hero_Or_FriendName.AlexSelkirk:
				{
					Value = new Rectangle (43, 43, 42, 42);
				}
				break;
			case Hero_Or_FriendName.Teata:
				{
					Value = new Rectangle (43, 0, 42, 42);
				}
				break;
			case Hero_Or_FriendName.VikingPerson:
				{
					Value = new Rectangle (0, 0, 42, 42);
				}
				break;
			case Hero_Or_FriendName.Wizard:
				{
					Value = new Rectangle (86, 43, 42, 42);
				}
				break;
			case Hero_Or_FriendName.CoralPerson:
				{
					Value = new Rectangle (86, 0, 42, 42);
				}
				break;
			case Hero_Or_FriendName.ArcticGuy:
				{
					Value = new Rectangle (0, 43, 42, 42);
				}
				break;
			case Hero_Or_FriendName.TreasureHunter:
				{
					Value = new Rectangle (0, 86, 42, 42);

				}
				break;
			case Hero_Or_FriendName.Eric:
				{
					Value = new Rectangle (43, 86, 42, 42);

				}
				break;
			}
			return (Value);
		}
	}
}
