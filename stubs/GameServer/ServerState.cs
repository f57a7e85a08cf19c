// Stands in for the game server's storage: everything it knows, kept in memory for one run.
using System;
using System.Collections.Generic;
using Spring.Comms;
using Spring.Comms.Response;

namespace GameServer
{
    public class Account
    {
        public string PixID;
        public string Token;
        public string Name = "";
        public string FriendCode;
        public List<string> SubAccounts = new List<string>();
        public HashSet<string> Friends = new HashSet<string>();
        public List<PixPackage> Inbox = new List<PixPackage>();
        public List<PixPackage> Outbox = new List<PixPackage>();
        public string CloudSave;

        /// <summary>
        /// The id as the client sees it, "PIX|" and the bare id.
        /// </summary>
        public string TaggedID
        {
            get { return SocialTypes.PrependReturn(SocialType.Selvanex, PixID); }
        }
    }

    public class ServerState
    {
        /// <summary>
        /// Accounts by bare id; sub-account ids ("PFX|uid", or a bare device id) to the account's id;
        /// friend codes to the account's id.
        /// </summary>
        public Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public Dictionary<string, string> SubAccountOwners = new Dictionary<string, string>();
        public Dictionary<string, string> FriendCodes = new Dictionary<string, string>();
        public HashSet<string> PurchaseTokens = new HashSet<string>();

        /// <summary>
        /// Event scores: key "eventID" for players, "eventID|clan" for clans, then id to entry.
        /// </summary>
        public Dictionary<string, Dictionary<string, LBE_Packet>> EventScores = new Dictionary<string, Dictionary<string, LBE_Packet>>();
        public Dictionary<string, int> RewardsCollected = new Dictionary<string, int>();
        public HashSet<string> EventParticipants = new HashSet<string>();

        Random random = new Random();

        public Account CreateAccount()
        {
            Account account = new Account();
            do
            {
                account.PixID = random.NextInt64(1000000000L, 9999999999L).ToString();
            }
            while (Accounts.ContainsKey(account.PixID));
            account.Token = Guid.NewGuid().ToString("N");
            do
            {
                account.FriendCode = random.NextInt64(100000000000L, 999999999999L).ToString(); // 12 digits, as the game's code keyboard types
            }
            while (FriendCodes.ContainsKey(account.FriendCode));
            FriendCodes[account.FriendCode] = account.PixID;
            Accounts[account.PixID] = account;
            return account;
        }

        /// <summary>
        /// The account with this id, tagged ("PIX|id") or bare; null when there is none.
        /// </summary>
        public Account Find(string inID)
        {
            Account account;
            Accounts.TryGetValue(SocialTypes.StripPrepend(inID), out account);
            return account;
        }

        public Account FindBySubAccount(string inSubAccountID)
        {
            string pixID;
            return inSubAccountID != null && SubAccountOwners.TryGetValue(inSubAccountID, out pixID) ? Accounts[pixID] : null;
        }

        public void BindSubAccount(string inSubAccountID, Account inAccount)
        {
            if (string.IsNullOrEmpty(inSubAccountID) || SubAccountOwners.ContainsKey(inSubAccountID))
            {
                return;
            }
            SubAccountOwners[inSubAccountID] = inAccount.PixID;
            inAccount.SubAccounts.Add(inSubAccountID);
        }
    }
}
