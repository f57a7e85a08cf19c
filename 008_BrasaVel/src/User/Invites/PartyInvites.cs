/*
 * Keeps received party invites in insertion order, with at most one invite per pair of party type
 * and id.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;


namespace BrasaVel.User.Invites
{
    public class PartyInvites
    {
        List<PartyInvite> partyInvites;
        
        public PartyInvites()
        {
            partyInvites = new List<PartyInvite>();
        }

        /// <summary>
        /// Returns true only when a new invite was stored. A duplicate type and id is rejected even
        /// if the name differs, and the stored name is not updated.
        /// </summary>
        public bool AddInvite(PartyType partyType, string partyId, string partyName)
        {
            bool PartyInviteDoesNotAlreadyExist = true;

            for (int i = 0; i < partyInvites.Count; i++)
            {
                if (partyInvites[i].partyType == partyType && partyInvites[i].partyId == partyId)
                {
                    PartyInviteDoesNotAlreadyExist = false;
                    break;
                }
            }

            if (PartyInviteDoesNotAlreadyExist)
            {
                PartyInvite newinvite = new PartyInvite(partyType, partyId, partyName);
                partyInvites.Add(newinvite);
            }

            return PartyInviteDoesNotAlreadyExist;
        }

        /// <summary>
        /// Returns the live list, so any change the caller makes alters the stored invites.
        /// </summary>
        public List<PartyInvite> GetAllPartyInvites()
        {
            return partyInvites;
        }

        /// <summary>
        /// Builds a new list of the matching invites in insertion order; the list is empty when
        /// none match.
        /// </summary>
        public List<PartyInvite> GetAllPartyInvitesOfThisType(PartyType type)
        {
            List<PartyInvite> InvitesOfTypeRequested = new List<PartyInvite>();

            for (int i = 0; i < partyInvites.Count; i++)
            {
                if (partyInvites[i].partyType == type)
                {
                    InvitesOfTypeRequested.Add(partyInvites[i]);
                }
            }

            return InvitesOfTypeRequested;
        }

        /// <summary>
        /// Removes only the first match, which is enough because AddInvite never stores a second
        /// invite with the same type and id. Returns false when nothing matched.
        /// </summary>
        public bool RemovePartyInvite(PartyType type, string uid)
        {
            bool Found = false;

            int Index = -1;
            for (int i = 0; i < partyInvites.Count; i++)
            {
                if (partyInvites[i].partyType == type && partyInvites[i].partyId == uid)
                {
                    Index = i;
                    break;
                }
            }

            if (Index > -1)
            {
                partyInvites.RemoveAt(Index);
                Found = true;
            }

            return Found;
        }
    }
}
