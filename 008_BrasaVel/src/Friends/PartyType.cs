/*
 * Lists the party kinds; Count equals the two real kinds, and None comes after it.
 */
namespace BrasaVel.Friends
{
    public enum PartyType
    {
        FriendsList,
        DIF_Clan,

        Count,
        None,
    };
}
