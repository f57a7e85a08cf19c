/*
 * Holds one player's social accounts and the display name shown for them, and keeps both in step
 * with server replies. AddSocialType and AlreadyHasThisUID change pairs and the primary name.
 * JustRegsisteredThisSubAccountOnServer marks a sub-account registered, stores or replaces the
 * Selvanex pair, and recomputes whether any sub-account still needs registering.
 * GetAllAvaialbleSocialPairs hands out the live list. SaveSocials and LoadSocials write and read
 * the name, the upload flag, the count and each pair, in that order.
 */
using System.Collections.Generic;
using Spring.Comms;
using SEngine;

namespace BrasaVel.User
{
    /// <summary>
    /// The social accounts of one player (the user or a connected player), at most one pair per
    /// social type, plus the display name shown for that player.
    /// </summary>
    public class SocialPairListHolder
    {
        /// <summary>
        /// Searched linearly, and GetThisSocialPair returns the first pair of a type. AddSocialType
        /// keeps one pair per type, but LoadSocials adds whatever the save holds.
        /// </summary>
        List<SocialPair> socialpairs;

        public string PrimaryDisplayName;
        public bool DisplayNameHasBeenUploadedToServer;

        public SocialPairListHolder()
        {
            socialpairs = new List<SocialPair>();
            PrimaryDisplayName = "";
            DisplayNameHasBeenUploadedToServer = false;
        }

        /// <summary>
        /// Adds the pair, or updates the stored pair of that type. The first name seen, or any
        /// name when MakePrimaryDisplayName is set, becomes the primary display name. A change
        /// asks the user (when given) to be saved.
        /// </summary>
        public void AddSocialType(SocialType socialtype, string DisplayName, string UID, string AccessToken,
            bool RegisteredWithServer = false, UserData user = null, bool MakePrimaryDisplayName = false)
        {
            bool HasIt;
            SocialPair pair = GetThisSocialPair(socialtype, out HasIt);
            if (HasIt)
            {
                // Example: Facebook is stored with UID A and registered. A call with UID B and
                // RegisteredWithServer false replaces the UID and clears registration. A call with
                // UID A keeps registration and only refreshes the name and token.
                if (pair.UID != UID)
                {
                    pair.UID = UID;
                    pair.RegisteredWithServer = RegisteredWithServer;
                }
                pair.SetDisplayName(DisplayName);
                pair.SetAccessTokenForTheFirstTime(AccessToken);
            }
            else
            {
                pair = new SocialPair(socialtype, UID, DisplayName, AccessToken);
                pair.RegisteredWithServer = RegisteredWithServer;
                socialpairs.Add(pair);
            }

            // Example: with primary "" and name "Alpha" the primary becomes "Alpha". A later
            // "Beta" without MakePrimaryDisplayName leaves "Alpha". An empty name never changes
            // it.
            if (!string.IsNullOrEmpty(DisplayName) && (MakePrimaryDisplayName || string.IsNullOrEmpty(PrimaryDisplayName)))
            {
                PrimaryDisplayName = DisplayName;
            }

            // Without a user, the change is still made but no save is requested.
            if (user != null)
            {
                user.ThisUserWantsToSave = true;
            }
        }

        public SocialPair GetThisSocialPair(SocialType socialtype, out bool HasThisSocial)
        {
            for (int i = 0; i < socialpairs.Count; i++)
            {
                if (socialpairs[i].GetThisSocialtype() == socialtype)
                {
                    HasThisSocial = true;
                    return socialpairs[i];
                }
            }
            // Callers must check HasThisSocial before using the returned pair, which is null here.
            HasThisSocial = false;
            return null;
        }

        /// <summary>
        /// True when a pair of this type has this UID; unless DoNotChangeDisplayNameIfDifferent is
        /// set, a non-empty name replaces the stored one.
        /// </summary>
        public bool AlreadyHasThisUID(SocialType socialtype, string UID, string DisplayName, bool DoNotChangeDisplayNameIfDifferent)
        {
            bool HasIt;
            SocialPair pair = GetThisSocialPair(socialtype, out HasIt);
            // A type stored with a different UID counts as absent, and nothing is changed.
            if (HasIt && pair.UID == UID)
            {
                if (!DoNotChangeDisplayNameIfDifferent && !string.IsNullOrEmpty(DisplayName))
                {
                    pair.SetDisplayName(DisplayName);
                    // Overwrites the primary name whatever the type of the matched pair.
                    PrimaryDisplayName = DisplayName;
                }
                return true;
            }
            return false;
        }

        public List<SocialPair> GetAllAvaialbleSocialPairs()
        {
            // Returns the live list, not a copy, so changes made through it change this holder.
            return socialpairs;
        }

        public List<SocialType> GetAllAvaialbleSocials()
        {
            List<SocialType> types = new List<SocialType>();
            for (int i = 0; i < socialpairs.Count; i++)
            {
                types.Add(socialpairs[i].GetThisSocialtype());
            }
            return types;
        }

        /// <summary>
        /// Called when the server answered a sub-account login: marks that sub-account registered
        /// and stores the account id (and token) the server gave. valid is true when an account id
        /// came back. HasSubAccountToRegisterOnServer stays true while any pair is unregistered.
        /// </summary>
        public void JustRegsisteredThisSubAccountOnServer(SocialType socialtype, string SubAccountUID, string SelvanexUID, string SelvanexAccessToken,
            ref bool ThisUserWantsToSave, ref bool HasSubAccountToRegisterOnServer, out bool valid, UserData user)
        {
            valid = false;
            bool HasIt;
            SocialPair subpair = GetThisSocialPair(socialtype, out HasIt);
            // Matches the stored UID as is or with ':' replaced by '_'. For example, stored "a:b"
            // matches a reply of "a_b".
            if (HasIt && (subpair.UID == SubAccountUID || subpair.UID.Replace(':', '_') == SubAccountUID))
            {
                subpair.RegisteredWithServer = true;
                ThisUserWantsToSave = true;
            }

            if (!string.IsNullOrEmpty(SelvanexUID))
            {
                bool HasPix;
                SocialPair pixpair = GetThisSocialPair(SocialType.Selvanex, out HasPix);
                // A different account id replaces the stored one, and PixIDWasChanged gets the old
                // and new ids. The same id only refreshes the token. With no Selvanex pair, one is
                // added under the primary display name.
                if (HasPix && pixpair.UID != SelvanexUID)
                {
                    string oldPix = pixpair.UID;
                    pixpair.UID = SelvanexUID;
                    pixpair.SetAccessTokenForTheFirstTime(SelvanexAccessToken);
                    user.PixIDWasChanged(oldPix, SelvanexUID);
                }
                else if (HasPix)
                {
                    pixpair.SetAccessTokenForTheFirstTime(SelvanexAccessToken);
                }
                else
                {
                    AddSocialType(SocialType.Selvanex, PrimaryDisplayName, SelvanexUID, SelvanexAccessToken, true);
                }
                // Looked up again because the add branch creates a new pair. Every branch ends
                // with that pair registered.
                GetThisSocialPair(SocialType.Selvanex, out HasPix).RegisteredWithServer = true;
                valid = true;
                ThisUserWantsToSave = true;
            }

            // Recomputed over all pairs instead of simply cleared. With two unregistered
            // sub-accounts, the flag stays true after one is answered.
            HasSubAccountToRegisterOnServer = false;
            for (int i = 0; i < socialpairs.Count; i++)
            {
                if (!socialpairs[i].RegisteredWithServer && UserData.IsSubAccountType(socialpairs[i].GetThisSocialtype()))
                {
                    HasSubAccountToRegisterOnServer = true;
                }
            }
        }

        public bool TryToDeleteThisSocial(string SubAccountUID)
        {
            // Matches by UID alone, whatever the type, and removes only the last matching pair.
            for (int i = socialpairs.Count - 1; i > -1; i--)
            {
                if (socialpairs[i].UID == SubAccountUID)
                {
                    socialpairs.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        public void SaveSocials(Writer writer)
        {
            // Order must match LoadSocials: name, upload flag, count, then each pair.
            writer.WriteString("s", PrimaryDisplayName);
            writer.WriteBool("s", DisplayNameHasBeenUploadedToServer);
            writer.WriteInt("s", socialpairs.Count);
            for (int i = 0; i < socialpairs.Count; i++)
            {
                socialpairs[i].SaveSocialPair(writer);
            }
        }

        public void LoadSocials(Reader reader, int VersionNumberForLoad)
        {
            int count = 0;
            reader.ReadString("s", ref PrimaryDisplayName);
            reader.ReadBool("s", ref DisplayNameHasBeenUploadedToServer);
            reader.ReadInt("s", ref count);
            // The list is replaced, not merged, so pairs held before the load are dropped.
            socialpairs = new List<SocialPair>();
            for (int i = 0; i < count; i++)
            {
                // The version lets each pair remap type numbers from saves older than version 2.
                socialpairs.Add(new SocialPair(reader, VersionNumberForLoad));
            }
        }
    }
}
