/*
 * Keeps the player's friends in memory. Each friend is one FriendEntry that groups that person's
 * accounts on several social types as pairs of type, display name, UID and access token.
 * FriendsList finds a friend by type and UID. When exactly one existing friend matches an incoming
 * list of pairs, it merges the rest of the list into that friend; when none matches, it adds a new
 * friend. It removes friends by their SelvanexBackend UID. Saving writes the count and then each
 * entry's pairs, and loading reads them back in that order, replacing the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;

using BrasaVel.User;
using BrasaVel.ServerQuery;

namespace BrasaVel.Friends
{
    /// <summary>
    /// One friend, held as a list of social pairs so the same person can be found through any of
    /// their accounts.
    /// </summary>
    public class FriendEntry
    {
        public BrasaVel.User.SocialPairListHolder socialdata;
        
        public FriendEntry()
        {
            socialdata = new SocialPairListHolder();
        }
        /// <summary>
        /// Copies the type, display name and UID of each given pair in list order and stores an
        /// empty access token for every one; an empty list gives an entry with no pairs.
        /// </summary>
        public FriendEntry(List<SocialPair> socialPairs_UID_Name_Type)
        {
            socialdata = new SocialPairListHolder();
            for (int i = 0; i < socialPairs_UID_Name_Type.Count; i++)
            {
                socialdata.AddSocialType(socialPairs_UID_Name_Type[i].GetThisSocialtype(),
                socialPairs_UID_Name_Type[i].GetDisplayName(),
                        socialPairs_UID_Name_Type[i].UID,
                        "");

            }
        }

        public void AddSocialPair(SocialType socialtype, string DisplayName, string UID, string AccessToken)
        {
            socialdata.AddSocialType(socialtype,
                            DisplayName,
                            UID,
                            AccessToken);
        }

        public bool ScrubParties = false;
        /// <summary>
        /// Reads the pairs straight from the reader, so the reader must sit where SaveFriend wrote
        /// this entry; the version tells the holder which layout to expect.
        /// </summary>
        public FriendEntry(Reader reader, int VersionNumberForLoad)
        {
            socialdata = new SocialPairListHolder();
            socialdata.LoadSocials(reader, VersionNumberForLoad);
        }

        public void SaveFriend(Writer writer)
        {
            socialdata.SaveSocials(writer);
        }
    }
   
    public class FriendsList
    {
        /// <summary>
        /// Friends in the order they were added or loaded; the lookups and AddFriend's match
        /// records refer to them by index.
        /// </summary>
        public List<FriendEntry> friends;
        
        public bool HasFriendNamesToGet;

        public FriendsList()
        {
            if (friends == null)
                friends = new List<FriendEntry>();
        }

        public void UpdateFriendsList()
        {
            if (HasFriendNamesToGet)
            {
                if (!ServerQueryManager.IsRunningServerRequest)
                {
                    

                    
                }
            }
        }

       

        /// <summary>
        /// Returns the matching entry and sets ThisFriendExists; when no friend holds that UID for
        /// that type it returns null with the flag false.
        /// </summary>
        public FriendEntry GetFriendByID(SocialType socialtype, string UID, out bool ThisFriendExists)
        {
            ThisFriendExists = false;
            int FoundIndex = DoesAnyFriendHaveThisID(socialtype, UID);
            if (FoundIndex > -1)
            {
                ThisFriendExists = true;
                return friends[FoundIndex];
            }
            return null;
        }

        /// <summary>
        /// Scans every friend without stopping early, so when several hold the same UID the highest
        /// index is returned: friends 0 and 2 both holding Google UID "a" give 2. Returns -1 when
        /// nothing matches or the list is empty.
        /// </summary>
        int DoesAnyFriendHaveThisID(SocialType socialtype, string UID)
        {
            int FoundItem = -1;
            bool Hasit = false;

            for (int i = 0; i < friends.Count; i++)
            {
                SocialPair socialpair = friends[i].socialdata.GetThisSocialPair(socialtype, out Hasit);
                if (Hasit)
                {
                    if (UID == socialpair.UID)
                    {
                        FoundItem = i;
                    }
                }
            }
            return FoundItem;
        }

        /// <summary>
        /// Each pair is matched against every friend, giving (friend index, pair index) entries.
        /// With no match a new entry is built and added. With exactly one match, every
        /// other pair is merged into that friend. With several matches the friend list is not
        /// changed.
        /// </summary>
        public void AddFriend(List<SocialPair> socialPairs_UID_Name_Type, bool DoNotChangeDisplayNameIfDifferent = false)
        {
            // Each match is stored as X = friend index and Y = index of the incoming pair.
            List<Vector2Int> SameFriends = new List<Vector2Int>();

            int j, i;
            for (j = 0; j < socialPairs_UID_Name_Type.Count; j++)
            {
                for (i = 0; i < friends.Count; i++)
                {
                    if (friends[i].socialdata.AlreadyHasThisUID(socialPairs_UID_Name_Type[j].GetThisSocialtype(),
                        socialPairs_UID_Name_Type[j].UID,
                        socialPairs_UID_Name_Type[j].GetDisplayName(),
                        DoNotChangeDisplayNameIfDifferent))
                    {
                        SameFriends.Add(new Vector2Int(i, j));
                    }
                }
            }

            if (SameFriends.Count == 0)
            {
                // All new Friend
                FriendEntry temp = new FriendEntry(socialPairs_UID_Name_Type);
                friends.Add(temp);
            }
            else if (SameFriends.Count == 1)
            {
                int i2;
                // Example: for pairs [Google g1, facebook f1] where only friend 3 already holds
                // g1, SameFriends is [(3,0)], so f1 is added to friend 3 and g1, the matched pair,
                // is skipped.
                for (i2 = 0; i2 < socialPairs_UID_Name_Type.Count  ; i2++)
                {
                    if (i2 != SameFriends[0].Y)
                    {
                        friends[SameFriends[0].X].AddSocialPair(
                            socialPairs_UID_Name_Type[i2].GetThisSocialtype(),
                            socialPairs_UID_Name_Type[i2].GetDisplayName(),
                            socialPairs_UID_Name_Type[i2].UID,
                            "");
                    }
                }
            }

            else
            {
                // Becomes true when the matches name more than one friend: [(3,0),(5,1)] sets it,
                // while [(3,0),(3,1)] leaves it false.
                bool HasTheSameFriend = false;
                for (int i2 = 1; i2 < SameFriends.Count; i2++)
                {
                    if (SameFriends[i2].X !=
                        SameFriends[0].X)
                    {
                        HasTheSameFriend = true;
                    }
                }

                if (!HasTheSameFriend)
                {
                    int i2;
                    for (i2 = 0; i2 < socialPairs_UID_Name_Type.Count; i2++)
                    {
                        bool HasThis = false;
                        for (int j2 = 0; j2 < SameFriends.Count; j2++)
                        {
                            if (SameFriends[j2].Y == i2)
                            {
                                HasThis = true;
                            }
                        }

                    }
                }

            }

        }

        /// <summary>
        /// Adds a one-pair friend with an empty access token, and does nothing when any friend
        /// already holds this UID for this type.
        /// </summary>
        public void AddFriend(SocialType socialtype, string UID, string DisplayName)
        {

            if (DoesAnyFriendHaveThisID(socialtype, UID) == -1)
            {
                FriendEntry temp = new FriendEntry();

                temp.AddSocialPair(socialtype, DisplayName, UID, "");
                
                friends.Add(temp);
            }
        }

        public void UpdateDisplayName(string UID ,SocialType socialtype, string DisplayName)
        {
            bool HasUpdated = false;
            for(int i = 0; i < friends.Count; i++)
            {
                if (friends[i].socialdata.AlreadyHasThisUID(socialtype, UID, DisplayName, false))
                {
                    if (!HasUpdated)
                    {
                        HasUpdated = true;
                    }
                }
            }
        }

        public void RemoveFriend(string UID)
        {
            // Walks backwards so RemoveAt does not shift entries still to be visited; only
            // SelvanexBackend pairs are compared, and every friend holding that UID is removed,
            // not just the first.
            for (int i = friends.Count -1; i > -1; i--)
            {
                if (friends[i].socialdata.AlreadyHasThisUID(SocialType.SelvanexBackend, UID, "", true))
                {
                    friends.RemoveAt(i);
                }
            }

        }

        public void SaveFriendsList(Writer writer)
        {
            // The count goes first under key "f" so LoadFriendsList knows how many entries follow.
            writer.WriteInt("f", friends.Count);
            for (int i = 0;
                i < friends.Count; i++)
            {
                friends[i].SaveFriend(writer);
            }
        }

        public void LoadFriendsList(Reader reader, int VersionNumberFromLoad)
        {
            int FriednsSize = 0;
            reader.ReadInt("f", ref FriednsSize);
            // The old list is dropped rather than merged, so a saved count of 0 leaves an empty
            // list.
            friends = new List<FriendEntry>();
            for (int i = 0; i < FriednsSize; i++)
            {
                FriendEntry temp = new FriendEntry(reader, VersionNumberFromLoad);
                friends.Add(temp);
            }
        }
    }
}
