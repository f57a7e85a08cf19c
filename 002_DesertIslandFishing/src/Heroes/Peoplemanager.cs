/*
 * Owns two hero managers built from the same hero. Index 0 is always updated and drawn; index 1 is
 * updated and drawn only while two-player mode is active. Both are laid out again on rotation, so
 * the second is ready when two-player mode switches on.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace DesertIslandFishing.Heroes
{
	internal class Peoplemanager
	{
		public HeroManager[] heromanager;

		public HeroManager PlayerTwoHeromanager;

		public Peoplemanager(DesertIslandFishing.Post_Data.Hero_Or_FriendName heroToUse, Player player)
		{
			heromanager = new HeroManager[2];
			heromanager[0] = new HeroManager(heroToUse, player, false);
			// The second manager differs only in its final constructor flag.
			heromanager[1] = new HeroManager(heroToUse, player, true);
		}

		public void UpdatePeoplemanager(float DeltaTime, ContentManager contentmanager, Player player)
		{
			if (GameFlags.UseRefDeltaTimeForHero)
			{
				// When the flag is set, the heroes run on the referenced delta time instead of the
				// frame's own.
				DeltaTime = GameFlags.ReferencedDeltaTime;
			}
			heromanager[0].UpdateHeroManager(DeltaTime, contentmanager, player);
			if (GameFlags.TwoPlayerAreACtive)
			{
				heromanager[1].UpdateHeroManager(DeltaTime, contentmanager, player);
			}
		}

		public void DrawPeoplemanager()
		{
			heromanager[0].DrawHeroManager();
			if (GameFlags.TwoPlayerAreACtive)
			{
				heromanager[1].DrawHeroManager();
			}
		}

		public void SetPositionsOnRotate()
		{
			heromanager[0].SetPositionsOnRotate();
			heromanager[1].SetPositionsOnRotate();
		}
	}
}
