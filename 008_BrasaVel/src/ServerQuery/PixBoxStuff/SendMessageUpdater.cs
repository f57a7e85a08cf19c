using BrasaVel.Server;
using Newtonsoft.Json;


namespace BrasaVel.ServerQuery.PixBoxStuff
{
    /// <summary>
    /// Sends one PixBox message at a time through static state. DoSendMessageToOtherUser remembers
    /// the message, marks the shared response as waiting and starts the query.
    /// UpsateSendingMessageToServer reports false until the wait flag is cleared, and then, on
    /// success, removes the message from the pending list.
    /// </summary>
    class SendMessageUpdater
    {
        public static PixBoxSendResponse response;

        static BrasaVel.User.PixBox.SendableMessage messagetosend;

        
        
        public static void DoSendMessageToOtherUser(BrasaVel.User.PixBox.SendableMessage _messagetosend)
        {
            messagetosend = _messagetosend;

            // The response object is reused across sends; only the wait flag is reset, so the
            // previous error stays until the reply overwrites it.
            if (response == null)
            {
                response = new PixBoxSendResponse();
            }

            response.IsWaitingForSever = true;

            SocialSereverQueries.TryToSendSelvanexMessageToOtherUser(messagetosend.pxmessageToSend, messagetosend.SendToThisUser);
        }

        /// <summary>
        /// DoSendMessageToOtherUser must run first, because response is created only there. Returns
        /// true once the reply is in, whether or not it succeeded.
        /// </summary>
        internal static bool UpsateSendingMessageToServer(UserData user)
        {
            if( response.IsWaitingForSever)
            {
                return false;
            }

            if(response.error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                user.pendingsandablemessages.RemoveThisMessage(messagetosend, user);
            }

            return true;
        }
    }
}
