namespace DesertIslandFishing.PalmPilot.Friends.FriendCode.WaitingCOnfirm
{
    /// <summary>
    /// State of an add-friend-by-code request.
    /// </summary>
    enum FriendCodeScreenStatus
    {
        Waiting,
        Success,
        Fail
    }
}
