/*
 * Keeps the user's list of other players, each holding at most one account per social type, and
 * finds them by account type plus UID. AddNewPlayerConnection either merges new accounts into a
 * player already matched by one of the given accounts, or appends a new player. Save writes the
 * player count and then each player's socials in list order. Load reads them back in that same
 * order and replaces the whole list.
 */
using System.Collections.Generic;
using Spring.Comms;
using SEngine;
using BrasaVel.User;

namespace BrasaVel.Friends
{
    /// <summary>
    /// Another player this user knows (friend, clan member), with that player's social accounts.
    /// </summary>
    public class ConnectedPlayer
    {
        /// <summary>
        /// Accounts of this player. The merge path in ConnectedPlayers checks GetThisSocialPair
        /// before adding, so it never adds a second pair of a type already present.
        /// </summary>
        public SocialPairListHolder socialdata;

        public ConnectedPlayer()
        {
            socialdata = new SocialPairListHolder();
        }

        /// <summary>
        /// Access tokens of other players are never kept.
        /// </summary>
        public ConnectedPlayer(List<SocialPair> socialpairs)
        {
            socialdata = new SocialPairListHolder();
            for (int i = 0; i < socialpairs.Count; i++)
            {
                // Each account is copied with an empty access token. Only the type, display name
                // and UID are taken from the given pairs.
                socialdata.AddSocialType(socialpairs[i].GetThisSocialtype(), socialpairs[i].GetDisplayName(), socialpairs[i].UID, "", true);
            }
        }

        public ConnectedPlayer(Reader reader, int VersionNumberForLoad)
        {
            socialdata = new SocialPairListHolder();
            // The version number is passed unchanged to LoadSocials. This constructor reads
            // nothing itself.
            socialdata.LoadSocials(reader, VersionNumberForLoad);
        }

        public void SaveConnectedPlayer(Writer writer)
        {
            socialdata.SaveSocials(writer);
        }
    }

    public class ConnectedPlayers
    {
        public List<ConnectedPlayer> connectedplayers;

        public ConnectedPlayers()
        {
            connectedplayers = new List<ConnectedPlayer>();
        }

        /// <summary>
        /// Gives null and false when no player has an account of this type with this UID. When
        /// several players match, the first in list order is returned.
        /// </summary>
        public ConnectedPlayer GetConnectedPlayerByID(SocialType socialtype, string UID, out bool ThisPlayerExists)
        {
            int index = GetIndexOfPlayerWithThisID(socialtype, UID);
            ThisPlayerExists = index > -1;
            if (ThisPlayerExists)
            {
                return connectedplayers[index];
            }
            return null;
        }

        /// <summary>
        /// Linear scan that returns -1 when nothing matches. Both the type and the UID must match,
        /// so the same UID stored under another account type is not a hit.
        /// </summary>
        int GetIndexOfPlayerWithThisID(SocialType socialtype, string UID)
        {
            for (int i = 0; i < connectedplayers.Count; i++)
            {
                bool HasIt;
                SocialPair pair = connectedplayers[i].socialdata.GetThisSocialPair(socialtype, out HasIt);
                if (HasIt && pair.UID == UID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// A player already known by any of these accounts gets the other accounts merged in;
        /// otherwise a new connected player is added. Either way the user is asked to save.
        /// </summary>
        public ConnectedPlayer AddNewPlayerConnection(List<SocialPair> socialpairs, ref bool ThisUserWantsToSave, UserData user, bool DoNotChangeDisplayNameIfDifferent)
        {
            ConnectedPlayer existing = null;
            // The outer loop stops at the first given account that matches a stored player. Later
            // accounts are not used to search, even if they would match a different stored player.
            for (int j = 0; j < socialpairs.Count && existing == null; j++)
            {
                for (int i = 0; i < connectedplayers.Count; i++)
                {
                    if (connectedplayers[i].socialdata.AlreadyHasThisUID(socialpairs[j].GetThisSocialtype(), socialpairs[j].UID, socialpairs[j].GetDisplayName(), DoNotChangeDisplayNameIfDifferent))
                    {
                        existing = connectedplayers[i];
                        break;
                    }
                }
            }

            if (existing == null)
            {
                existing = new ConnectedPlayer(socialpairs);
                connectedplayers.Add(existing);
            }
            else
            {
                // Only account types the existing player lacks are added. A given account whose
                // type is already present is dropped, even if its UID differs. Example: stored
                // player has Selvanex "A"; input has Selvanex "B" and one other type; only the
                // other type is added and "A" stays.
                for (int j = 0; j < socialpairs.Count; j++)
                {
                    bool HasIt;
                    existing.socialdata.GetThisSocialPair(socialpairs[j].GetThisSocialtype(), out HasIt);
                    if (!HasIt)
                    {
                        existing.socialdata.AddSocialType(socialpairs[j].GetThisSocialtype(), socialpairs[j].GetDisplayName(), socialpairs[j].UID, "", true);
                    }
                }
            }

            // Set on both paths, even when the merge added nothing new.
            ThisUserWantsToSave = true;
            return existing;
        }

        public void UpdateDisplayName(string UID, SocialType socialtype, string DisplayName, bool MakePrimary)
        {
            bool HasIt;
            ConnectedPlayer player = GetConnectedPlayerByID(socialtype, UID, out HasIt);
            if (HasIt)
            {
                // GetConnectedPlayerByID matched this player on this very account type, so the
                // second lookup always finds the pair.
                player.socialdata.GetThisSocialPair(socialtype, out HasIt).SetDisplayName(DisplayName);
                if (MakePrimary)
                {
                    player.socialdata.PrimaryDisplayName = DisplayName;
                }
            }
        }

        public bool RemoveConnectedPlayer(SocialType socialtype, string UID)
        {
            int index = GetIndexOfPlayerWithThisID(socialtype, UID);
            if (index > -1)
            {
                connectedplayers.RemoveAt(index);
                return true;
            }
            return false;
        }

        public void SaveConnectedPlayers(Writer writer)
        {
            // The count goes first so LoadConnectedPlayers knows how many players to read.
            writer.WriteInt("c", connectedplayers.Count);
            for (int i = 0; i < connectedplayers.Count; i++)
            {
                connectedplayers[i].SaveConnectedPlayer(writer);
            }
        }

        public void LoadConnectedPlayers(Reader reader, int VersionNumberForLoad)
        {
            int count = 0;
            reader.ReadInt("c", ref count);
            // Loading replaces the list instead of appending, so calling it twice does not
            // duplicate players.
            connectedplayers = new List<ConnectedPlayer>();
            for (int i = 0; i < count; i++)
            {
                connectedplayers.Add(new ConnectedPlayer(reader, VersionNumberForLoad));
            }
        }
    }
}
