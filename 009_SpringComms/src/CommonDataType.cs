namespace Spring.Comms
{
    /// <summary>
    /// Kinds of data kept for a user on the server. USER_PARTY casts to PartyType.None, the party
    /// a result reports when the request named none.
    /// </summary>
    public enum CommonDataType
    {
        USER_PARTY = PartyType.None
    }
}
