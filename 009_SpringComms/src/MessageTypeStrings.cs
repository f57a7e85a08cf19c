namespace Spring.Comms
{
    public class MessageTypeStrings
    {
        /// <summary>
        /// The text a PixBox message type is written as, e.g. "RemoteUserSentFriendnRequest".
        /// </summary>
        public static string GetStringToGenericPixBoxBaseMessageType(GenericPixBoxBaseMessageType inType)
        {
            return inType.ToString();
        }
    }
}
