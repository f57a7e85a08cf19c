/*
 * Plain holder of one invite's party type, id and name; PartyInvites treats type plus id as the
 * invite's identity.
 */
namespace BrasaVel.User.Invites
{
    public class PartyInvite
    {
        public Spring.Comms.PartyType partyType;
        public string partyId;
        public string partyName;

        public PartyInvite(Spring.Comms.PartyType type, string id, string name)
        {
            this.partyType = type;
            this.partyId = id;
            this.partyName = name;
        }
    }
}
