/*
 * Holds one sub account as a PID plus its ID, name and type; all are strings and stay null until
 * set.
 */
using System;
using System.Net.Sockets;
using Android.Runtime;
using Java.Lang;
using Org.Json;
using Object = System.Object;

namespace Spring.Comms.Request
{
	public class SubAccount
    {
		public string PID;
		public string SubAccountID;
		public string SubAccountName;
		public string SubAccountType;

		public SubAccount()
		{
		}
	}
  
}
