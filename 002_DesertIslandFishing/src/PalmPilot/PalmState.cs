namespace DesertIslandFishing.PalmPilot
{
    /// <summary>
    /// App open on the palm pilot; each XSetUp state prepares X.
    /// </summary>
    public enum PalmState
    {
        IconSetUp,
        Icons,
        ShopSetUp,
        Shop,
        ConnectToFriendsSetUp,
        ConnectToFriends,
        GamesSetUp,
        Games,
        MusicPlayerSetUp,
        MusicPlayer,
        OptionsSetUp,
        Options
    }
}
