/*
 * Enumerates server request outcomes: not connected, session failure, login failure, or success.
 */
namespace Spring.Comms.Main
{
	public enum ServerRequestStatusEnums
	{
		NOT_CONNECTED,
		SESSION_FAILED,
		LOGIN_FAILED,
		SUCCEDED
	}
}
