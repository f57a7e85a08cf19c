using System.Runtime.CompilerServices;
using Android.Runtime;


namespace Spring.Comms
{
	public enum SocialType
	{
		Selvanex,
		Facebook,
		PhoneNumber,
		Vikings_UID,
		EmailAddress,
		Game,
		/// <summary>
		/// None is 6, so a zero or default SocialType means Selvanex.
		/// </summary>
		None,
		GooglePlayServices,
		IOS_GameCentre,
		FriendCode,
		CampaignClicker_UID,
		DIF_UID,
		Steam,
		Pix_FriendCode,
		Playstation4,
		TDD2_UID,
		Nuclien,
		TLE_UID,
		TDDTCG,
		Kartridge,
		TDD1_UID,
		/// <summary>
		/// Windows game services, shown by the social login page on Windows.
		/// </summary>
		GameServices_Windows,
		Twitter,
		GUEST,

		Count
	}
}
