/*
 * Keys for localized UI strings. Each member takes the next integer in declaration order, starting
 * from OK = 0, so the keys run 0, 1, 2 and so on down to Count.
 */
namespace Spring.UI.Localization
{
	// This should ideally stay in numeric order so we know which strings are used and when.
	public enum StringID
	{
		//Generic
		OK = 0,
		/// <summary>
		/// Cancel is 1. Inserting, removing or reordering any entry shifts the value of every
		/// member after it.
		/// </summary>
		Cancel,

		/// <summary>
		/// These keys cover cloud saves: the titles, save and load results, and the labels for the
		/// cloud-versus-current comparison.
		/// </summary>
		CloudSave,
		CloudSaveSuccess,
		CloudSaveFailed,

		LoadSuccess,
		LoadFailed,

		CloudSaveSave,
		CloudSaveLoad,
		CloudsaveBlocked,
		GoogleDrive,

		CloudComparisonCloudSave,
		CloudComparisonCurrentSave,
		CloudComparisonUseCloudSave,

        AddFacebookFriends,
        NotSignedIniCloud,

        WaitingForServer,
        GetAllFriends,

        SignIn,
        FriendCode,
        YourCode,
        AddFriendFromCode,
        AddInstructions,

        Account,
        NoCode,

        DisplayName,
        CurrentDispName,
        SelectName,
        ConfirmName,

        RemoveFriends,
        RemoveVictory,
        TryToAdd,
        UserDoesntExist,
        AddedSucces,

        /// <summary>
        /// The wait state, followed by the connection error messages for no internet, time out, no
        /// server and unknown.
        /// </summary>
        Waiting,
        ErrorInternet,
        ErrorTimeOut,
        ErrorNoServer,
        ErrorUnknown,

        NotSignedIn,

        //Gui.
        EmptyCloudSave,
        NotSignedInGoogleDrive,
        EmailUsButtonTitle,

        Friends,

        //Options.
        Options,
        Language,
        Sound,
        Credits,

        LanguageSelect,
        SoundSettings,

        VikingHint,
        VikingUnlocked,
        VikingNowUnlocked,
        Visitstore,
        Unlock,
        VikingNowUnlocked_Blocked,
        View,
        Quit,

        SocialLoginButton,

        //Friends & Clan.
        ClanButton,
        RequestToJoinButton,
        CreateClanButton,
        BrowseClanButton,
        ViewMyClanButton,
        FindClanByID,
        GameServicesHeader,

        RemoveFailedDueToInClan,
        EnterClanCode,

        GoToLoginPageButton,
        CreateClanSuccess,
        CreateClanFail,
        CreateClanPrompt,

        Add,
        InviteClanFriends,
        Invite,
        Kick,
        Change,
        GameServices,
        LinkedGames,
        Promote,

        ClanActionPrompt,

        //Clans
        ExitClanSuccess,
        ExitClanFail,
        LeaveClanCheck,
        FindClanFailed,
        JoinClanSuccess,
        JoinClanFailed,
        ChangeNameSuccess,
        ChangeNameFailed,
        NoServerConnection,
        ChangeNameCheck,
        ChangeName,
        NoServerConnectionRetry,

        FriendAdded,
        Logout,
        FacebookLogout,
        SelectFriends,

        MemberCount,
        LeaderRole,
        MemberRole,

		/// <summary>
		/// Count is not a string key. Since numbering starts at 0, its value equals the number of
		/// keys declared above it.
		/// </summary>
		Count
	}
}
