/*
 * Defines the two SACResponse outcomes and the session-finalize packet carrying SCOMMKEY and CSPK.
 */
using Android.Runtime;

using Spring.Comms.Utils;

namespace Spring.Comms.Request
{
	public enum SACResponse
	{
		SAC_ACCOUNT_USED,
		SAC_SUCCEDED
	}

	[Preserve(AllMembers = true)]
	public class SessionFinalizeRequest : DataPacket
	{
		public string SCOMMKEY { get; set; }
		public string CSPK { get; set; }
		/// <summary>
		/// Overwrites CSPK in place with the AssymHelper result for asymMod and asymExpo; a second
		/// call would feed the already replaced value back in, so call it once.
		/// </summary>
		public void Encrypt(string asymMod, string asymExpo)
		{
			CSPK = AssymHelper.EncryptHashKeyWithAssymWithString(asymMod, asymExpo, CSPK);
		}
	}
}
