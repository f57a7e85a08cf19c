namespace Spring.Comms
{
    /// <summary>
    /// Base of every message sent to or received from the server; a packet travels as the JSON of
    /// its public members under its class name (see TCP.PacketBuffer).
    /// </summary>
    public class DataPacket
    {
    }
}
