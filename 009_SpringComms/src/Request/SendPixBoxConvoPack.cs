/*
 * Defines three plain helper classes and the SendPixBoxConvoPack packet; only the packet carries
 * Preserve.
 */
using System.Collections.Generic;
using Android.Runtime;

namespace Spring.Comms.Request
{
	public class AltPixMSG
	{
		public string MP;
		public string MID;
	}

	/// <summary>
	/// Pair of ID strings; SendPixBoxConvoPackResponse returns a list of these in IDPS.
	/// </summary>
	public class MSGIDPair
	{
		public string OPPID;
		public string NPPID;
	}

    /// <summary>
    /// READ and RECV flags for one entry, keyed by MID and SID.
    /// </summary>
    public class MSGStatus
    {
        public bool READ;
        public bool RECV;
        public string MID;
        public string SID;
    }

	[Preserve(AllMembers = true)]
	public class SendPixBoxConvoPack : DataPacket
	{
		/// <summary>
		/// These four are public fields, unlike RECID and MST below.
		/// </summary>
		public string PID;
		public string CID;
		public List<string> MFOID;
		public List<PixPackage> PMSGS;

		public List<string> RECID { get; set; }

		public List<PixPackage> MST { get; set; }
	}
}
