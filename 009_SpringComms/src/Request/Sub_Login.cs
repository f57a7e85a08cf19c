/*
 * Sub-login request packet; its members match Login one for one.
 */
using Android.Runtime;

namespace Spring.Comms.Request
{
	[Preserve(AllMembers = true)]
	public class Sub_Login : DataPacket
	{
		public string ATokenID { get; set; }
		public string SubAccID { get; set; }
		public bool SubAcc { get; set; }
		public string PIXID { get; set; }
		/// <summary>
		/// SType is a public field rather than a property and starts as SocialType.None.
		/// </summary>
		public SocialType SType = SocialType.None;
		public string REG { get; set; }
	}
}
