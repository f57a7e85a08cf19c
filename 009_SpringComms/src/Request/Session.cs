/*
 * Session packet holding SCOMMKEY and a helper that makes a fresh identifier.
 */
using System;
using Android.Runtime;

namespace Spring.Comms.Request
{
	[Preserve(AllMembers = true)]
	public class Session : DataPacket
	{
		public string SCOMMKEY { get; set; }


		/// <summary>
		/// Returns a new random GUID string on each call, stores nothing.
		/// </summary>
		public string GenerateSessionUID()
		{
            return Guid.NewGuid().ToString();
		}
	}
}
