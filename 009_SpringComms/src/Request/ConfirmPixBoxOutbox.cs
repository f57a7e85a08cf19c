/*
 * Request packet carrying a PID string together with a list of PixPackage entries in MSGRec.
 */
using System.Collections.Generic;
using Android.Runtime;

namespace Spring.Comms.Request
{
	[Preserve(AllMembers = true)]
	public class ConfirmPixBoxOutbox : DataPacket
	{
		public string PID { get; set; }
		public List<PixPackage> MSGRec { get; set; }
	}
}
