/*
 * Lists the pages the friends app can be on; None is the first value and so is the enum's default.
 */
namespace DesertIslandFishing.PalmPilot.Friends
{
    /// <summary>
    /// Page shown by the friends app.
    /// </summary>
    public enum PartyScreenState
    {
        None,
        MainSCreen,
        ShowingSIgnInMessage,
        ShowingFriends,
        AddingFriends,
        AddFriendPickSource,
        AddingFriendFromSocialNetwork,
        EnterUserCode,
        ShareUserCode,
        ShowingFriendCode,
        SwitchDisplayName,
        ShowingParty,
        FishingClub
    }
}
