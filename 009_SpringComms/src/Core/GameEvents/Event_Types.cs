using System;
namespace Spring.Comms.Core.GameEvents
{
	/// <summary>
	/// Bit flags, so values combine; for example Android | PC equals 5. New platforms need the next
	/// unused bit, 1 &lt;&lt; 6.
	/// </summary>
	[Flags]
	public enum EventPlatforms
	{
		Android =    1 << 0,
		IOS =        1 << 1,
		PC =         1 << 2,
		SWITCH =     1 << 3,
		PS4 =        1 << 4,
		XBOX =       1 << 5
	}

	public enum EVENTLEADERBOARDTYPE
	{
		Friends,
		AllPlayers,
		WorldBest,
		NoLeaderboard,
		/// <summary>
		/// ID's own entry with the NOENT entries ranked above it and the START entries below it.
		/// </summary>
		EVENTLEADERBOARDTYPE_REGULAR,
		/// <summary>
		/// The entry at rank START + 1 (START counts from 0) and the NOENT entries after it.
		/// </summary>
		EVENTLEADERBOARDTYPE_FORCESTART
	}

	/// <summary>
	/// Count sits mid-list, so PremiumSale and RemovedEvent fall after it and are not covered by
	/// loops bounded by Count.
	/// </summary>
	public enum Ev_Group
	{
		Clan, 
		Individual,
		All,
		Count, 
		PremiumSale,
		RemovedEvent
	}

	/// <summary>
	/// Count marks the number of real score types, which is 2.
	/// </summary>
	public enum Ev_ScoreType
	{
		Personalbest,
		Additive,
		Count
	}

	/// <summary>
	/// Count equals 3 and bounds the real goal types.
	/// </summary>
	public enum Ev_GoalType
	{
		Target,
		Best,
		WorldBoss,
		Count
	}

	/// <summary>
	/// None is 0, so an unset difficulty defaults to None.
	/// </summary>
	public enum Ev_Difficulty
	{
		None,
		Easy,
		Normal,
		Hard,
		SuperHard,
		HyperHard
	}
	
	public enum Ev_TimePeriodForTickets
    {
		Hourly,
		Daily,
		Weekly,
		Monthly
    }
}
