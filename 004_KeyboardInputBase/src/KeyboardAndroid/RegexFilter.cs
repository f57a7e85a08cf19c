using System;
using System.Text.RegularExpressions;

namespace KeyboardAndroid {
	///<summary> Class to filter out non-ascii regex sets, and return an allowable ASCII only string </summary>
	public class RegexFilter {
		public static string FilterNonAscii(string stringToPeruse) {
			// The pattern is negated, so each character outside space..tilde is removed. For
			// example, "héllo\n" becomes "hllo".
			Regex myRegex = new Regex(@"[^ -~]");
			return myRegex.Replace(stringToPeruse, "");
		}
	}
}
