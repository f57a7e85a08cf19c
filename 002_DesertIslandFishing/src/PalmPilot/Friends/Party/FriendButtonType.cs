namespace DesertIslandFishing.PalmPilot.Friends.Party
{
    /// <summary>
    /// Buttons of the friends main page.
    /// </summary>
    public enum FriendButtonType
    {
        None,
        Party,
        FriendCode,
        DisplayName,
        GetAllFriends,
        FishingClub
    }
}
