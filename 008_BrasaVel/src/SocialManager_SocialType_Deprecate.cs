namespace BrasaVel
{
    /// <summary>
    /// Values 0 to 9 are implicit, from Selvanex 0 to FriendCode 9. The explicit 10 to 12 pin the
    /// later ones, and Count is 13.
    /// </summary>
    public enum SocialManager_SocialType_Deprecate
    {
        Selvanex = 0, // spring pix social system
        GooglePlayServices,
        IOS_GameCentre,
        Facebook,
        PhoneNumber,
        Steam,
        EmailAddress,
        None,

        Game,
        FriendCode,
        Vikings_UID = 10, // for example..these wont usually be needed.
        CampaignClicker_UID = 11,
        DIF_UID = 12,
        Count,
    }
}
