using System;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.Aquarium;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.CatchOfTheDay
{
	/// <summary>
	/// Global state of the catch-of-the-day event. The names and scores below are starting values
	/// until replaced.
	/// </summary>
	class COD_Status
	{
		internal static bool catchOfTheDayIsActive = false;
		internal static int CODid = 0;
		internal static int CODid_old = 0;    // compare to CODid, i.e., the new Id, to check if we have a new COD Event, if we do we should nulliyfy myscore,  numticketsneeded, numtickets
		internal static int myscore = 0;
		internal static int teamscore = 0;
		internal static int numtickets = 99;	// get from server at the end of the Event, reset to 0 when confirmed by server
		internal static int numticketsneeded = 100;// get from server
		internal static bool joined = false;
		internal static int cost = 1000;		// Get from server
		internal static bool noRewardToClaim = false;
		internal static int rankYesterday = 98765;
		internal static string teamName = "DesertIslandFishers";
		internal static COD_UI.COD_Person[] teamYesterday = 
		{
			new COD_UI.COD_Person("DesertIslander",53),
			new COD_UI.COD_Person("TheLegend27",81),
			new COD_UI.COD_Person("ReelMaster",134)
		};

		internal static COD_UI.COD_Person[] top5yesterday =
		{
			new COD_UI.COD_Person("TopAngler",23024),
			new COD_UI.COD_Person("Over9k",9001),
	        new COD_UI.COD_Person("CastAway99",5555),
	        new COD_UI.COD_Person("SomeFishClub",1337),
	        new COD_UI.COD_Person("HerpDerp",1234)
		};


		internal static System.DateTime endTime;
		internal static bool HasEventToday = false;
		internal static int Yesterdaysteamscore = 0;

		/// <summary>
		/// Takes yesterday's results from the event the player entered: the rank of the player's
		/// entry and the team total, and whether there is a reward left to claim.
		/// </summary>
		internal static void UpdateYesterdaysLeaderboards(Player player)
		{
			CODid_old = player.livestats.YesterdaysEvent_ConstructedFromSocialManager.FishID;
			if (player.livestats.yesterdaysentry != null)
			{
				rankYesterday = player.livestats.yesterdaysentry.Rank;
				Yesterdaysteamscore = teamscore;
			}
			noRewardToClaim = player.livestats.yesterdaysentry == null;
		}



		// used by other classes to check for fish that are being caught

		internal static void UpdateCatch( DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator.FishDrop fish)
		{
			// Catches count only while the event runs and the player has joined, and only for the
			// event's fish index.
			if (COD_Status.catchOfTheDayIsActive && COD_Status.joined )
			{
				if (COD_Status.CODid == fish.FishIndex)
					COD_Status.myscore++;
			}
		}
       

	}
}
