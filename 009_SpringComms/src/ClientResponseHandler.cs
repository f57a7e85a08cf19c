using System;

namespace Spring.Comms
{
    /// <summary>
    /// Receives the reply to one request sent with a handler: HandleResponse gets a RESP,
    /// HandleFailedResponse an ErrorDataPacket. Handlers run on a background thread, not through
    /// the request pump, so they may wait before sending the next request.
    /// </summary>
    public class ClientResponseHandler<RESP>
    {
        public virtual void HandleResponse(RESP inResponse)
        {
        }

        public virtual void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            Console.WriteLine(inFailedResponse.MsgHeadStacks[0]);
        }

        /// <summary>
        /// Passes a reply from SpringCommManager to the matching method.
        /// </summary>
        public void ProcessResponse(object inResponse)
        {
            if (inResponse is RESP)
            {
                HandleResponse((RESP)inResponse);
            }
            else
            {
                HandleFailedResponse(inResponse as ErrorDataPacket);
            }
        }
    }
}
