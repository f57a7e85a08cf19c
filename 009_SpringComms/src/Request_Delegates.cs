/*
 * Declares two callback signatures: one takes an untyped object, the other a result string.
 */
namespace Spring.Comms
{
	public delegate void RequestProcessed(object inObj);
	public delegate void ServerResultCallback(string inResult);
}
