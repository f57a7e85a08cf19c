using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.ServerQuery.Friend;

namespace BrasaVel.User
{
    /// <summary>
    /// A platform friend whose account id is being asked of the server, and the party the friend
    /// joins once it is known.
    /// </summary>
    public class PendingConnection
    {
        public SocialPair LocalSocialPair;
        public PartyType partiestoaddthisplayerto;

        public PendingConnection(SocialPair _LocalSocialPair, PartyType _partytype)
        {
            LocalSocialPair = _LocalSocialPair;
            partiestoaddthisplayerto = _partytype;
        }
    }

    public class PendingConnections
    {
        public List<PendingConnection> pending = new List<PendingConnection>();

        public void AddPendingConnection(SocialPair pair, PartyType partytype)
        {
            pending.Add(new PendingConnection(pair, partytype));
        }

        /// <summary>
        /// Finds the pending friend the server answered for (by platform and UID) and drops it
        /// from the list; null when none matches.
        /// </summary>
        public PendingConnection GetThisUserAndRemoveThemFromPendingList(GetPixIDFromSubaccountResponse response)
        {
            for (int i = 0; i < pending.Count; i++)
            {
                SocialPair pair = pending[i].LocalSocialPair;
                if (pair.GetThisSocialtype() == response.OriginalSocialType &&
                    SocialTypes.StripPrepend(SocialTypes.PrependReturn(pair.GetThisSocialtype(), pair.UID)) == SocialTypes.StripPrepend(response.OriginalUID))
                {
                    PendingConnection found = pending[i];
                    pending.RemoveAt(i);
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Answers to "which account of this platform belongs to this account id" (GetAccount).
    /// </summary>
    public static class SecondaryAccountRequests
    {
        public static List<SecondaryAccount> secondaryaccounts = new List<SecondaryAccount>();

        public static void StoreSecondaryAccount(string SelvanexUID, SocialType socialtype, string GameID, Server.ServerRequestErrorType error)
        {
            secondaryaccounts.Add(new SecondaryAccount() { SelvanexUID = SelvanexUID, socialtype = socialtype, GameID = GameID, error = error });
        }
    }

    public class SecondaryAccount
    {
        public string SelvanexUID;
        public SocialType socialtype;
        public string GameID;
        public Server.ServerRequestErrorType error;
    }
}
