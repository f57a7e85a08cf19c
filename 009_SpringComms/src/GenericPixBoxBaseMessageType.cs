/*
 * Numbers the kinds of generic message from 0 upward, one step each, and puts Count and
 * NotGenericMessage after the real kinds.
 */
using System.Net.Sockets;
using Android.Runtime;
using System.Diagnostics;
using System.Xml.Serialization;
using Java.Lang;
using Debug = System.Diagnostics.Debug;

namespace Spring.Comms
{
		public enum GenericPixBoxBaseMessageType {
			RemoteUserSentFriendnRequest = 0,
			RemoteUserConfirmedFriendnRequest,
			RemoteUserDeletedFriendFromFriendsList,
			RemoteUserChangedDisplayName,
			RemoteUserWantsToJoinLocalUsersClan,
			RemoteUserAskedThisUserToJoingTheirClan,
			RemoteUserRespondedToClanRequest,
			RemoteUserKickedThisUserFromClan,
			RemoteUserRoleChangedInClan,
			RemoteUserSentClanInvite,
			GiftPack_GameSpecific,
			/// <summary>
			/// Count is 11, the number of kinds above it, so the real kinds run from 0 to 10.
			/// </summary>
			Count,
			/// <summary>
			/// NotGenericMessage is 12 and lies past Count, so a range check against Count leaves
			/// it out.
			/// </summary>
			NotGenericMessage
		};


	
}
