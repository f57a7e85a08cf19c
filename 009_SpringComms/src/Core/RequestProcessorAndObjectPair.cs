/*
 * Pairs a RequestProcessed delegate with an untyped object in one value-type record.
 */
namespace Spring.Comms.Core
{
	public struct RequestProcessorAndObjectPair
	{
		public RequestProcessed Request;
		public object ObjectData;
	}
}
