namespace Spring.Comms
{
    /// <summary>
    /// A request between players, as reported to SpringPixRequestInteface listeners.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class PixRequest : DataPacket
    {
    }
}
