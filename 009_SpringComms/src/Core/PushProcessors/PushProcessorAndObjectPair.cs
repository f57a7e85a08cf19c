/*
 * Couples a push processor with an untyped object in one value-type record.
 */
namespace Spring.Comms.Core.PushProcessors
{
	public struct PushProcessorAndObjectPair
	{
		public BasePushProcessor PushProcessor;
		public object ObjectData;
	}
}
