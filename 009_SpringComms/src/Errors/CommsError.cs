namespace Spring.Comms.Errors
{
    /// <summary>
    /// Heads of the ErrorDataPackets the client makes itself, when no reply came from the server.
    /// </summary>
    public class CommsError
    {
        public const string NO_CONNECTION = "NOT CONNECTED TO INTERNET";
        public const string TIMEOUT = "REQUEST TIMED OUT";
        public const string BAD_RESPONSE = "RESPONSE COULD NOT BE READ";
    }
}
