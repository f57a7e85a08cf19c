namespace BrasaVel
{
	/// <summary>
	/// Static switches for debug builds, read across the social code.
	/// </summary>
	public class DebugFlags
	{
		public DebugFlags ()
		{
			
		}

        /// <summary>
        /// When true, we give each device a new pseudorandom uid, so that a single device can imitate
        /// multiple devices.
        /// </summary>
        internal static bool UseWindowsDebugUsers = true;
        /// <summary>
        /// When false, we only use the first(default) social account type.. This also means
        /// that we force the game center , google play, and steam ID's to be registered into 
        /// SelvanexUserInfo (PUI).
        /// </summary>
        internal static bool AutoAddSocials = false;
        /// <summary>
        /// When true, we send a message to ourseleves if we change our displayname.
        /// </summary>
        internal static bool SendMessageToSelfOnNameChange = false;
        /// <summary>
        /// When true, we call local call back functions instead of sending stuff to the server. for offline debugging.
        /// </summary>
        public static bool SkipServer = false;
    /// <summary>
    /// if true, when we compile or when BMFont code is run, it will fail without calling the BMFont exe, which is ok because
    /// we already have the other files generated.
    /// </summary>
    public static bool GenerateNewFontSets = false;
    /// <summary>
    /// When true we use the FBFriendsList to give partial friend lists to a player about fb friends, otherwise we just
    /// allow an outside game to know if it has a single FB friend stored and get back that FB friend uid, that UID can be 
    /// used to send the FBFriend a message about the sender.
    /// </summary>
    public static bool UsingFBFriendslist = false;
	}
}
