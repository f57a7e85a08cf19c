/*
 * Response packet with PIXID and SUBID strings, shaped exactly like GetSpecialIDResponse.
 */
using Android.Runtime;

namespace Spring.Comms.Request
{
	[Preserve(AllMembers = true)]
	public class GetPixIDResponse : DataPacket
	{
		public string PIXID { get; set; }
		public string SUBID { get; set; }
	}
}
