/*
 * Holds a mutable line-height multiplier and the English text shown by the social UI, stored as
 * compile-time string constants.
 */
namespace Spring.UI
{
	internal class TextSettings
	{
		/// <summary>
		/// Static and writable; the default of 1 leaves line height unscaled.
		/// </summary>
		internal static float	LineHeightMultiplier = 1;
	}
	
	/// <summary>
	/// Several constants hold the same text, such as "Clan", "Friends list" and "Cloud save".
	/// Editing one label therefore leaves the others unchanged.
	/// </summary>
	internal class SocialRenderingStrings
	{
		//Main page headings
		public const string MainPageHeading				= "Social";
		
		//Main page buttons
		public const string SocialLoginButton			= "Social login";
		public const string DisplayNameButton			= "Display name";
		public const string FriendsListButton			= "Friends list";
		public const string AddFriendsButton			= "Add friends";
		public const string FriendCodeButton			= "Friend code";
		public const string ClanButton					= "Clan";
		/// <summary>
		/// Short button labels used in table rows.
		/// </summary>
		public const string ViewButton					= "View";
		public const string JoinButton					= "Join";
		public const string RequestToJoinButton			= "Request";
		public const string CreateClanButton			= "Create";
		public const string InviteButton				= "Invite";
		
		//Clan Management pages
		public const string ClanPageHeading				= "Clan";
		/// <summary>
		/// Labels for the clan page buttons.
		/// </summary>
		public const string BrowseClanButton			= "Browse clans";
		public const string ViewMyClanButton			= "View my clan";
		public const string FindClanByID				= "Find clan by ID";
		
		//Cloud save
		public const string CloudSaveButton				= "Cloud save";
		
		//Social login status
		public const string LoginToSocial				= "Login to social";
		/// <summary>
		/// Section headers on the social login page.
		/// </summary>
		public const string GameServicesHeader			= "Game services";
		public const string LinkGamesHeader				= "Link games";
		
		//Display name
		public const string DisplayName					= "Display name";
		public const string ChooseDisplayName			= "Pick a new display name";
		
		//Friends list
		public const string FriendsList 				= "Friends list";
		public const string FriendsListTableHeader		= "Friends";
		/// <summary>
		/// Both result strings begin with a space, so the text placed before them needs no trailing
		/// space.
		/// </summary>
		public const string RemoveSuccess				= " removed successfully";
		public const string RemoveFailedDueToInClan		= " removed failed because they are still in your clan";
		
		//Add friends
		public const string AddFriends					= "Add friends";
		/// <summary>
		/// Heading text for the friend code section.
		/// </summary>
		public const string FriendCode					= "Friend code";
		
		//Enter friend code
		public const string AddFriendsFromCode			= "Add friends from code";
		public const string YourFriendCode				= "Your friend code";
		public const string EnterFriendCode				= "Enter friend code";
		
		//Enter clan code
		public const string Clan						= "Clan";
		public const string EnterClanCode				= "Enter clan code";
		
		//Cloud save
		public const string CloudSave					= "Cloud save";
		public const string SaveToCloud					= "Save to cloud";
		public const string LoadFromCloud				= "Load from cloud";
		
		/// <summary>
		/// Platform-specific save labels.
		/// </summary>
		public const string SaveToGoogleDrive			= "Save to Google Drive";
		public const string SaveToiCloud				= "Save to iCloud";
		
		/// <summary>
		/// Labels for the two saves that are compared, and results of the save and load attempts.
		/// </summary>
		public const string CloudSaveComparisonCloudSave				= "Cloud save";
		public const string CloudSaveComparisonCurrentSave				= "Current save";
		public const string CloudSaveSuccess							= "Cloud save success";
		public const string CloudLoadSuccess							= "Cloud load success";
		public const string CloudSaveFailed								= "Cloud save failed.";
		public const string CloudLoadFailed								= "Cloud load failed.";
		/// <summary>
		/// Holds two printf-style %s markers, which string.Format does not fill; the two names must
		/// be substituted into them in order by some other means.
		/// </summary>
		public const string CloudSaveBlocked							= "You need to sign in to %s or %s to use Cloud save";
		
		/// <summary>
		/// Reasons for a failed save or load; each ends with a full stop.
		/// </summary>
		public const string CloudSaveError_TimedOut						= "Timed out.";
		public const string CloudSaveError_NotSignedIn					= "Not signed in.";
		public const string CloudSaveError_Unknown						= "Unknown error.";
		
		public const string NotSignedIn									= "Not signed in";
		
		public const string OkButton									= "Ok";
		public const string CancelButton								= "Cancel";
		
		public const string PromoteButton								= "Promote";
		public const string DemoteButton								= "Demote";
		public const string KickButton									= "Kick";
		public const string QuitButton									= "Quit";
		/// <summary>
		/// Label for the button leading to the login page.
		/// </summary>
		public const string GoToLoginPageButton							= "Go to login page";
		
		//Platform Names
		public const string Platform_Windows				= "Windows";
		public const string Platform_iOS					= "Game Center";
		public const string Platform_Android				= "Google Play Games";
		
		//sign in messages
		public const string DefaultMessage									= "You need to sign in to Facebook ";
		public const string AddFriendsMessage								= " to add friends";
		public const string SetDisplayNameMessage							= " to set display name";
		public const string UseFriendCodeMessage							= " to use friend code";
		public const string ViewFriendsMessage								= " to view friends";
		public const string UseClanMessage									= " to use clan";
		public const string UseCloudSaveMessage								= " to use cloud save";
		
		/// <summary>
		/// Text for when the server has not connected yet.
		/// </summary>
		public const string WaitingForServerMessage							= "Waiting for server...";
		
		//pop-up stuff
		public const string PleaseWaitMessage							= "Please wait";
		/// <summary>
		/// Text shown in popups while waiting and after a successful add.
		/// </summary>
		public const string WaitingMessage								= "Waiting";
		public const string SuccessfullyAddedMessage					= "successfully added";
		
		//error strings
		public const string Error_Unknown								= "Error: Unknown";
		public const string Error_Timeout								= "Error: Timeout";
		public const string Error_NoConnection							= "Error: No internet connection";
		public const string Error_NotConnected							= "Error: Not connected to server";
		public const string Error_UserNotFound							= "Error: User not found";
		
		/// <summary>
		/// Prompt for choosing friends to invite.
		/// </summary>
		public const string SelectFriendsToInvite						= "Select friends to invite";
	}
}
