/*
 * Declares the callbacks for incoming messages and requests and for sent or failed messages; four
 * return bool and MsgSentFailed returns nothing.
 */
using Android.Runtime;
using Spring.Comms.Request;

namespace Spring.Comms.Interface
{
	public interface SpringPixBoxInteface
    {
        bool MsgRecieved(PixPackage inPixMsg);
        bool MsgSent(string inMID, string inCOID);
        bool RequestRecieved(PixPackage inPixMsg);
        bool RequestFullfiled(PixPackage inPixMsg);
        void MsgSentFailed();
    }

 
}
