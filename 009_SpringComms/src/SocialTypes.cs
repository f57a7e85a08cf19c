/*
 * Converts between SocialType values and four-character tags ending in "|" that are put in front
 * of user IDs. GetPrependedSocial maps a type to its tag, and GetSocialTypeFromID maps a tagged ID
 * back to a type. PrependReturn adds a tag only when it is not already there, while StripPrepend
 * and GetNonPrependedSocialUID remove it.
 */
using System;

namespace Spring.Comms
{
	public class SocialTypes
	{
		/// <summary>
		/// Every tag below is three letters plus "|", so four characters, for example "FAC|".
		/// </summary>
		public static readonly int SOCIAL_PREPEND_LENGTH = 4;

		public static string GetPrependedSocial (SocialType socialtype)
		{
			string outMessage = "";

			switch (socialtype) {
			case SocialType.Selvanex:
				outMessage = "PIX|";
				break;
			case SocialType.Facebook:
				outMessage = "FAC|";
				break;
			case SocialType.Vikings_UID:
				outMessage = "LVK|";
				break;
			case SocialType.PhoneNumber:
				outMessage = "PHO|";
				break;

			case SocialType.GooglePlayServices:
				outMessage = "GOG|";
				break;
			case SocialType.IOS_GameCentre:
				outMessage = "IOS|";
				break;
			case SocialType.FriendCode:
				outMessage = "FCO|";
				break;
			case SocialType.CampaignClicker_UID:
				outMessage = "CAC|";
				break;
			case SocialType.DIF_UID:
				outMessage = "DIF|";
				break;
			case SocialType.Pix_FriendCode:
				outMessage = "PFC|";
				break;
			case SocialType.TDD2_UID:
				outMessage = "TDD|";
				break;
			case SocialType.TDD1_UID:
				outMessage = "TD1|";
				break;
			// A type with no case here, such as None or Game, gets an empty tag.
			default:
				break;
			}
			
			return outMessage;
			
		}

		public static SocialType GetSocialTypeFromID (string inUID)
		{
			SocialType outSocialType = SocialType.None;
			
			// Contains finds a tag anywhere in the ID, and the checks run in this order, so the
			// first match wins. An ID with a "|" but no known tag gives Game, and an ID with no
			// "|" gives None.
			if (inUID.Contains ("PIX|")) {
				outSocialType = SocialType.Selvanex;
			} else if (inUID.Contains ("FAC|")) {
				outSocialType = SocialType.Facebook;
			} else if (inUID.Contains ("LVK|")) {
				outSocialType = SocialType.Vikings_UID;
			} else if (inUID.Contains ("PHO|")) {
				outSocialType = SocialType.PhoneNumber;
			} else if (inUID.Contains ("GOG|")) {
				outSocialType = SocialType.GooglePlayServices;
			} else if (inUID.Contains ("IOS|")) {
				outSocialType = SocialType.IOS_GameCentre;
			} else if (inUID.Contains ("FCO|")) {
				outSocialType = SocialType.FriendCode;
			} else if (inUID.Contains ("CAC|")) {
				outSocialType = SocialType.CampaignClicker_UID;
			} else if (inUID.Contains ("DIF|")) {
				outSocialType = SocialType.DIF_UID;
			}else if (inUID.Contains ("TDD|")) {
				outSocialType = SocialType.TDD2_UID;
			} else if (inUID.Contains ("PFC|")) {
				outSocialType = SocialType.Pix_FriendCode;
			}else if (inUID.Contains ("TD1|")) {
				outSocialType = SocialType.TDD1_UID;
			} else if (inUID.Contains ("|")) {
				outSocialType = SocialType.Game;
			}
			return outSocialType;
		}

		public static string PrependReturn (SocialType outSocialType, string inID)
		{
			string newPrepend = GetPrependedSocial (outSocialType);
			string returnString = inID;
			
			if (returnString == "" || returnString == null) {
				return "";
			}

			// "42" becomes "FAC|42", while "FAC|42" is left as it is. An empty tag is found at
			// index 0, so the ID stays unchanged.
			if (inID.IndexOf (newPrepend) != 0) {
				returnString = newPrepend + inID;
			}

			return returnString;
		}
		
		public static string StripPrepend (string inID)
		{
			if (inID == null) {
				return "";
			}
			
			string returnString = inID;
			
			if (inID.Contains ("|")) {
				// Any "|" in the ID causes the first four characters to be dropped, so "FAC|42"
				// becomes "42".
				returnString = returnString.Remove (0, 4);
			}
			
			return returnString;
		}

		public static string GetNonPrependedSocialUID(SocialType socialtype, string prependedSocialUID)
		{
			string prepend = GetPrependedSocial (socialtype);
			
			// With an empty tag, StartsWith is true and Substring(0) returns the whole string.
			if (prependedSocialUID.StartsWith (prepend)) 
			{
				return prependedSocialUID.Substring (prepend.Length);
			}
			return prependedSocialUID;
		}
	}
}
