/*
 * Tracks the user's parties, such as the friends list and clans. Each PartyList holds its type, a
 * clan descriptor and members stored only by Selvanex UID and role; player details are resolved
 * through ConnectedPlayers. PartyLists keeps one list per type when it creates them through
 * GetOrCreateParty. It also replaces a party's descriptor and members wholesale from server data.
 * Saving writes field by field with an int count before each list, and the Reader constructor and
 * LoadPartyLists read back in exactly that order.
 */
using System.Collections.Generic;
using Spring.Comms;
using SEngine;

namespace BrasaVel.Friends
{
    /// <summary>
    /// A member of a party, known by account id; the player's details live in ConnectedPlayers.
    /// </summary>
    public class PartyPerson
    {
        public string SelvanexUID;
        public PartyUserRole role;

        public PartyPerson(string _SelvanexUID, PartyUserRole _role)
        {
            SelvanexUID = _SelvanexUID;
            role = _role;
        }

        /// <summary>
        /// Looks the member up by their Selvanex account in the user's connected players. Returns
        /// null when that player is not known there.
        /// </summary>
        public ConnectedPlayer GetRef_friendEntry(UserData user)
        {
            bool HasIt;
            return user.connectedPlayers.GetConnectedPlayerByID(SocialType.Selvanex, SelvanexUID, out HasIt);
        }
    }

    /// <summary>
    /// Id and name of a clan as the server knows it; empty for the friends list.
    /// </summary>
    public class ClanDescriptor
    {
        public string ClanID = "";
        public string ClanName = "";
    }

    /// <summary>
    /// One party of the user (the friends list or a clan).
    /// </summary>
    public class PartyList
    {
        public PartyType partytype;
        public List<PartyPerson> partypeople;
        /// <summary>
        /// Only reachable through GetClanDescriptor, which returns this same instance, so callers
        /// change ClanID and ClanName in place.
        /// </summary>
        ClanDescriptor clandescriptor;

        public PartyList(PartyType _partytype)
        {
            partytype = _partytype;
            partypeople = new List<PartyPerson>();
            clandescriptor = new ClanDescriptor();
        }

        public ClanDescriptor GetClanDescriptor()
        {
            return clandescriptor;
        }

        /// <summary>
        /// Exact, case-sensitive string comparison against each member's stored UID.
        /// </summary>
        public bool HasThisUser(string SelvanexUID)
        {
            for (int i = 0; i < partypeople.Count; i++)
            {
                if (partypeople[i].SelvanexUID == SelvanexUID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks the connected player up by the given account and checks whether their account id
        /// is in this party.
        /// </summary>
        public bool HasThisUser(string UID, SocialType socialtype, UserData user)
        {
            // Selvanex ids are checked directly. Any other account is first mapped to the Selvanex
            // UID of the connected player who owns it. Example: a player known by another type
            // with UID "a" and Selvanex "s" is in the party only if "s" is a member. A player
            // without a Selvanex account never is.
            if (socialtype == SocialType.Selvanex)
            {
                return HasThisUser(UID);
            }
            bool HasIt;
            ConnectedPlayer player = user.connectedPlayers.GetConnectedPlayerByID(socialtype, UID, out HasIt);
            if (!HasIt)
            {
                return false;
            }
            SocialPair pix = player.socialdata.GetThisSocialPair(SocialType.Selvanex, out HasIt);
            return HasIt && HasThisUser(pix.UID);
        }

        /// <summary>
        /// A UID already present is ignored, and that member's existing role is left unchanged.
        /// </summary>
        public void AddPerson(string SelvanexUID, PartyUserRole role)
        {
            if (!HasThisUser(SelvanexUID))
            {
                partypeople.Add(new PartyPerson(SelvanexUID, role));
            }
        }

        public bool RemovePerson(string SelvanexUID)
        {
            // Scans from the end and removes only the first match found there. It returns at once,
            // so any earlier duplicate with the same UID stays.
            for (int i = partypeople.Count - 1; i > -1; i--)
            {
                if (partypeople[i].SelvanexUID == SelvanexUID)
                {
                    partypeople.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The order is: type, ClanID, ClanName, member count, then UID and role for each member.
        /// The Reader constructor depends on exactly this order.
        /// </summary>
        public void SavePartyList(Writer writer)
        {
            writer.WriteInt("p", (int)partytype);
            writer.WriteString("p", clandescriptor.ClanID);
            writer.WriteString("p", clandescriptor.ClanName);
            writer.WriteInt("p", partypeople.Count);
            for (int i = 0; i < partypeople.Count; i++)
            {
                writer.WriteString("p", partypeople[i].SelvanexUID);
                writer.WriteInt("p", (int)partypeople[i].role);
            }
        }

        /// <summary>
        /// Reads what SavePartyList wrote, in the same order. tmpint is reused for the party type
        /// and then for each member's role.
        /// </summary>
        public PartyList(Reader reader)
        {
            int tmpint = 0;
            reader.ReadInt("p", ref tmpint);
            partytype = (PartyType)tmpint;
            clandescriptor = new ClanDescriptor();
            reader.ReadString("p", ref clandescriptor.ClanID);
            reader.ReadString("p", ref clandescriptor.ClanName);
            int count = 0;
            reader.ReadInt("p", ref count);
            partypeople = new List<PartyPerson>();
            for (int i = 0; i < count; i++)
            {
                string uid = "";
                reader.ReadString("p", ref uid);
                reader.ReadInt("p", ref tmpint);
                partypeople.Add(new PartyPerson(uid, (PartyUserRole)tmpint));
            }
        }
    }

    /// <summary>
    /// All parties of the user, one list per party type.
    /// </summary>
    public class PartyLists
    {
        /// <summary>
        /// GetThisParty returns the first list of a type. GetOrCreateParty adds a new list only
        /// when none of that type exists.
        /// </summary>
        public List<PartyList> parties;

        public PartyLists()
        {
            parties = new List<PartyList>();
        }

        public PartyList GetThisParty(PartyType partytype, out bool HasThisParty)
        {
            for (int i = 0; i < parties.Count; i++)
            {
                if (parties[i].partytype == partytype)
                {
                    HasThisParty = true;
                    return parties[i];
                }
            }
            HasThisParty = false;
            return null;
        }

        /// <summary>
        /// Creates an empty list of this type and adds it when the user has none, so callers always
        /// get a party back.
        /// </summary>
        PartyList GetOrCreateParty(PartyType partytype)
        {
            bool HasIt;
            PartyList party = GetThisParty(partytype, out HasIt);
            if (!HasIt)
            {
                party = new PartyList(partytype);
                parties.Add(party);
            }
            return party;
        }

        /// <summary>
        /// The user must already be a connected player known by this account id.
        /// </summary>
        public bool AddUserToParty(string SelvanexUID, ConnectedPlayers connectedplayers, PartyType partytype)
        {
            // A UID that is not a known Selvanex connected player returns false before any party
            // is created.
            bool Known;
            connectedplayers.GetConnectedPlayerByID(SocialType.Selvanex, SelvanexUID, out Known);
            if (!Known)
            {
                return false;
            }
            // New members always join as Member. A UID already in the party keeps its current
            // role.
            GetOrCreateParty(partytype).AddPerson(SelvanexUID, PartyUserRole.Member);
            return true;
        }

        /// <summary>
        /// Replaces the members and descriptor of a party with what the server returned.
        /// </summary>
        public void SetPartyFromServer(PartyType partytype, string ClanID, string ClanName, List<string> members, List<int> roles)
        {
            // Creates the party if missing. Null names become empty, and the member list is
            // replaced, not merged. Roles are matched to members by index, and missing roles
            // default to Recruit. Example: members [a, b, c] with roles [Leader] gives a Leader, b
            // and c Recruit. A null member list leaves the party empty.
            PartyList party = GetOrCreateParty(partytype);
            party.GetClanDescriptor().ClanID = ClanID ?? "";
            party.GetClanDescriptor().ClanName = ClanName ?? "";
            party.partypeople = new List<PartyPerson>();
            for (int i = 0; members != null && i < members.Count; i++)
            {
                PartyUserRole role = (roles != null && i < roles.Count) ? (PartyUserRole)roles[i] : PartyUserRole.Recruit;
                party.partypeople.Add(new PartyPerson(members[i], role));
            }
        }

        public void RemoveParty(PartyType partytype)
        {
            bool HasIt;
            PartyList party = GetThisParty(partytype, out HasIt);
            if (HasIt)
            {
                parties.Remove(party);
            }
        }

        public bool RemoveUserFromParty(string SelvanexUID, PartyType partytype)
        {
            bool HasIt;
            PartyList party = GetThisParty(partytype, out HasIt);
            // False when the user has no party of this type or the UID is not a member.
            return HasIt && party.RemovePerson(SelvanexUID);
        }

        /// <summary>
        /// partytypes is always a new list, never null. It may be empty, in which case the result
        /// is false.
        /// </summary>
        public bool GetPartiesContainingThisUser(string SelvanexUID, out List<PartyType> partytypes)
        {
            partytypes = new List<PartyType>();
            for (int i = 0; i < parties.Count; i++)
            {
                if (parties[i].HasThisUser(SelvanexUID))
                {
                    partytypes.Add(parties[i].partytype);
                }
            }
            return partytypes.Count > 0;
        }

        public void SavePartyLists(Writer writer)
        {
            writer.WriteInt("p", parties.Count);
            for (int i = 0; i < parties.Count; i++)
            {
                parties[i].SavePartyList(writer);
            }
        }

        /// <summary>
        /// Replaces the whole collection. Each PartyList reads its own fields from the same reader
        /// in saved order.
        /// </summary>
        public void LoadPartyLists(Reader reader)
        {
            int count = 0;
            reader.ReadInt("p", ref count);
            parties = new List<PartyList>();
            for (int i = 0; i < count; i++)
            {
                parties.Add(new PartyList(reader));
            }
        }
    }
}
