using System;
using Spring.Comms;
using SEngine;

namespace BrasaVel
{
    /// <summary>
    /// One account on one social platform: its type, UID, display name and access token, and
    /// whether the server already knows it.
    /// </summary>
    public class SocialPair
    {
        SocialType socialtype;
        public string UID;
        string DisplayName;
        string AccessToken;
        public bool RegisteredWithServer;

        public SocialPair(SocialType _socialtype, string _UID, string _DisplayName, string _AccessToken)
        {
            socialtype = _socialtype;
            UID = _UID;
            DisplayName = _DisplayName;
            AccessToken = _AccessToken;
            RegisteredWithServer = false;
        }

        public SocialPair(Reader reader, int VersionNumberForLoad)
        {
            LoadSocialPair(reader, VersionNumberForLoad);
        }

        public string GetDisplayName()
        {
            return DisplayName;
        }

        public void SetDisplayName(string _DisplayName)
        {
            DisplayName = _DisplayName;
        }

        public SocialType GetThisSocialtype()
        {
            return socialtype;
        }

        public string GetAccessToken()
        {
            return AccessToken;
        }

        public void SetAccessTokenForTheFirstTime(string _AccessToken)
        {
            AccessToken = _AccessToken;
        }

        /// <summary>
        /// Field order must match LoadSocialPair: type, UID, name, token, registered.
        /// </summary>
        public void SaveSocialPair(Writer writer)
        {
            writer.WriteInt("s", (int)socialtype);
            writer.WriteString("s", UID);
            writer.WriteString("s", DisplayName);
            writer.WriteString("s", AccessToken);
            writer.WriteBool("s", RegisteredWithServer);
        }

        /// <summary>
        /// Saves below version 2 hold the deprecated social type numbering.
        /// </summary>
        void LoadSocialPair(Reader reader, int VersionNumberForLoad)
        {
            int tmpint = 0;
            reader.ReadInt("s", ref tmpint);
            if (VersionNumberForLoad < 2)
            {
                socialtype = GetSocialManager_SocialType_DeprecateToSocialType((SocialManager_SocialType_Deprecate)tmpint);
            }
            else
            {
                socialtype = (SocialType)tmpint;
            }
            reader.ReadString("s", ref UID);
            reader.ReadString("s", ref DisplayName);
            reader.ReadString("s", ref AccessToken);
            reader.ReadBool("s", ref RegisteredWithServer);
        }

        /// <summary>
        /// Maps the old numbering by name; names the current enum lacks become None.
        /// </summary>
        public static SocialType GetSocialManager_SocialType_DeprecateToSocialType(SocialManager_SocialType_Deprecate deprecated)
        {
            SocialType outtype;
            if (Enum.TryParse<SocialType>(deprecated.ToString(), out outtype))
            {
                return outtype;
            }
            return SocialType.None;
        }
    }
}
