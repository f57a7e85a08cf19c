/*
 * Response packet with a REFAIL string list plus PPID, PLO and PLOH strings.
 */
using System.Collections.Generic;using Android.Runtime;
using Newtonsoft.Json;

namespace Spring.Comms.Request
{
	[Preserve(AllMembers = true)]
	public class SendPixBoxPackageResponse : DataPacket
	{
		/// <summary>
		/// REFAIL starts as an empty list rather than null when the packet is built.
		/// </summary>
		public List<string> REFAIL = new List<string>();
		public string PPID { get; set; }

		/// <summary>
		/// The JsonProperty name equals the property name, so the JSON key stays PLO.
		/// </summary>
		[JsonProperty(PropertyName="PLO")]
		public string PLO { get; set; }


		public string PLOH { get; set; }
	}
}
