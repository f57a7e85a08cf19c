/*
 * Kinds of party request, from creating and joining to game-specific ones; None is 0.
 */
namespace BrasaVel.ServerQuery.Party
{
    public enum PartyRequestType
    {
		None,
        CreateParty,
        RequestJoinParty,
        SearchPartyByID,
        ExitParty,
        AcceptUserJoinPartyRequest,
        GetPartyInfo,
        GetListOfParties,
        GameSpecificPartyRequest,
    }
}
