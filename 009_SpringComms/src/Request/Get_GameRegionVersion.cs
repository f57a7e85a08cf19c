/*
 * Request packet holding three string fields, GC, RC and DC, each null until set.
 */
using System;
using Android.Runtime;

namespace Spring.Comms.Request
{
	[Preserve(AllMembers = true)]
	public class Get_GameRegionVersion : DataPacket
	{
		public string GC { get; set; }
        public string RC { get; set; }
        public string DC { get; set; }
	}
}
