/*
 * Enumerates four packet read states, from NO_HEADER through DONE.
 */
namespace Spring.Comms.TCP
{
    public enum PacketBufferState
	{
		NO_HEADER,
		WAITING_HEADER,
		BODY,
		DONE
	}
}
