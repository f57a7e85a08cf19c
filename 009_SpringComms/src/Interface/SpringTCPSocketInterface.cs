/*
 * Declares the callbacks for connection, login and session events; login success passes a
 * LoginResponse, login failure passes an ErrorDataPacket, and the rest pass no data.
 */
using Android.Runtime;
using Spring.Comms.Request;

namespace Spring.Comms.Interface
{
	public interface SpringTCPSocketInterface
	{
		void Disconnected();
		void Connected();
		void FailedConnection();
		void LoginSucceded(LoginResponse inResponse);
		void LoginFailed(ErrorDataPacket inErrorDataPacket);
		void SessionConnected();
		void SessionDisconnected();
	}
}
