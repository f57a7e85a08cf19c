/*
 * Pairs a display name with a score for leaderboard lists.
 */
namespace DesertIslandFishing.CatchOfTheDay.COD_UI
{
	class COD_Person
	{
		public string name;
		public int score;
		public COD_Person (string name_, int score_)
		{
			this.name = name_;
			this.score = score_;
		}
	};
}
