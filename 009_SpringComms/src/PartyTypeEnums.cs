namespace Spring.Comms
{
    /// <summary>
    /// Count equals the number of real party types, 3; None sits after Count so that loops bounded
    /// by Count skip it.
    /// </summary>
    public enum PartyType
    {
        FriendsList = 0,
        DIF_Clan = 1,
        TDD2_Clan = 2,

        Count = 3,
        None = 4
    }

    /// <summary>
    /// Count equals 2, with None after it in the same pattern as PartyType.
    /// </summary>
    public enum PartyUserRole
    {
        Member = 0,
        Leader = 1,

        Count = 2,
        None = 3,
        /// <summary>
        /// Sits after None so the values above keep their numbers on the wire.
        /// </summary>
        Recruit = 4
    }
}
