/*
 * Response packet returning a list of PixPackage entries under PMSG.
 */
using System.Collections.Generic;
using Android.Runtime;

namespace Spring.Comms.Request
{
	[Preserve(AllMembers = true)]
	public class ConfirmPixBoxOutboxResponse : DataPacket
	{
		public List<PixPackage> PMSG { get; set; }
	}
}
