/*
 * Plain holders for party operations. Each class takes a PartyType plus a party id or name in its
 * constructor and exposes them as public fields. Kick, role update and rename also carry a member
 * id, a role or a new name. None of these classes derives from DataPacket or sends anything; they
 * only carry arguments for the code that performs the request.
 */
using Spring.Comms;

namespace BrasaVel.ServerQuery.Party
{
    class GetPartyRequest
    {
        public PartyType partyTypeRequested;
        public string partyIdRequested;

        public GetPartyRequest(PartyType type, string partyId)
        {
            partyTypeRequested = type;
            partyIdRequested = partyId;
        }
    }

    /// <summary>
    /// Unlike the other requests, this one carries a party name rather than a party id.
    /// </summary>
    class CreatePartyRequest
    {
        public PartyType partyTypeToCreate;
        public string partyNameToCreate;

        public CreatePartyRequest(PartyType type, string partyName)
        {
            partyTypeToCreate = type;
            partyNameToCreate = partyName;
        }
    }

    /// <summary>
    /// Holds the same type and id pair as GetPartyRequest, JoinPartyRequest and ExitPartyRequest;
    /// only the field names differ.
    /// </summary>
    class FindPartyByIdRequest
    {
        public PartyType partyTypeToFind;
        public string partyIdToFind;

        public FindPartyByIdRequest(PartyType type, string partyId)
        {
            partyTypeToFind = type;
            partyIdToFind = partyId;
        }
    }

    class JoinPartyRequest
    {
        public PartyType partyTypeToJoin;
        public string partyIdToJoin;

        public JoinPartyRequest(PartyType type, string partyId)
        {
            partyTypeToJoin = type;
            partyIdToJoin = partyId;
        }
    }

    class ExitPartyRequest
    {
        public PartyType partyTypeToExit;
        public string partyIdToExit;

        public ExitPartyRequest(PartyType type, string partyId)
        {
            partyTypeToExit = type;
            partyIdToExit = partyId;
        }
    }

    /// <summary>
    /// Identifies both the party and the member, so the constructor takes three values. Its
    /// partyUID parameter fills the partyId field.
    /// </summary>
    class KickUserRequest
    {
        public PartyType partyType;
        public string partyId;
        public string memberIdToKick;

        public KickUserRequest(PartyType type, string partyUID, string memberId)
        {
            partyType = type;
            partyId = partyUID;
            memberIdToKick = memberId;
        }
    }

    /// <summary>
    /// The role is held as a PartyUserRole value, whereas ServerResultsEntry holds member roles as
    /// ints.
    /// </summary>
    class UpdateUserRoleRequest
    {
        public PartyType partyType;
        public string partyId;
        public string memberId;
        public PartyUserRole role;

        public UpdateUserRoleRequest(PartyType type, string partyUID, string memberUID, PartyUserRole roleToUpdate)
        {
            partyType = type;
            partyId = partyUID;
            memberId = memberUID;
            role = roleToUpdate;
        }
    }

    /// <summary>
    /// Carries the existing party id together with the replacement name, which goes into partyName.
    /// </summary>
    class ChangePartyNameRequest
    {
        public PartyType partyType;
        public string partyId;
        public string partyName;
        public ChangePartyNameRequest(PartyType type, string partyUID, string newName)
        {
            partyType = type;
            partyId = partyUID;
            partyName = newName;
        }
    }

}
