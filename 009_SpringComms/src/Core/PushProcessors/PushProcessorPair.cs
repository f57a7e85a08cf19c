/*
 * Links a runtime Type to a BasePushProcessor in one value-type record.
 */
using System;

namespace Spring.Comms.Core.PushProcessors
{
	public struct PushProcessorPair
	{
		public Type ObjectType;
		public BasePushProcessor Base_Processor;
	}
}
