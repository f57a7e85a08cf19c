/*
 * A DataPacket that carries a SACResponse, a PID and a message; Preserve(AllMembers=true) keeps
 * the Android linker from removing its members.
 */
using System;
using System.Net.Sockets;
using Android.Runtime;
using Java.Lang;
using Org.Json;
using Object = System.Object;

namespace Spring.Comms.Request
{
	[Preserve(AllMembers=true)]
	public class AddSACRes : DataPacket
    {
		public SACResponse SACRes;
		public string PID;
		public string Message;

		public AddSACRes()
		{
		}
	}
  
}
