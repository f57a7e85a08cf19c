/*
 * Sub-login reply packet with a NEW flag, PIXID and ATOK strings, and SType defaulting to
 * SocialType.None.
 */
using Android.Runtime;

namespace Spring.Comms.Request
{
	[Preserve(AllMembers = true)]
	public class Sub_LoginResponse : DataPacket
	{
		public bool NEW { get; set; }
		public string PIXID { get; set; }
		public string ATOK { get; set; }
		public SocialType SType = SocialType.None;
	}
}
