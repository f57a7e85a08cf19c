/*
 * Response handlers that keep the PixBox inbox and outbox polled through SpringCommManager and
 * report results to the listeners in SpringPixBoxIntefaceManager. An inbox check hands each
 * received message to every listener and confirms the ones that all listeners accepted. When a
 * confirmation answers, its handler sleeps mPixBoxCheckTime and checks the inbox again. A null
 * message list or a failed check also sleeps and re-checks. The outbox works the same way through
 * CheckOutbox and ConfirmOutbox, without consulting listeners. Each wait is a Thread.Sleep that
 * blocks the thread running the handler.
 */
using Android.Runtime;
using Spring.Comms;
using Spring.Comms.Core;
using Spring.Comms.Interface;
using Spring.Comms.Request;
using System.Collections.Generic;

namespace Spring.Comms.Response
{
    public class CheckPixBoxInboxResponseHandler:ClientResponseHandler<CheckPixBoxInboxResponse>
    {     

        /// <summary>
        /// A null PMSG is treated as nothing to deliver: wait mPixBoxCheckTime and poll again
        /// without confirming anything.
        /// </summary>
        public override void HandleResponse(CheckPixBoxInboxResponse inResponse)
        {
            if (inResponse.PMSG == null)
            {
                System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);

                SpringCommManager.Singleton.CheckInbox();

                return;
            }


            List<string> confirmedPackages = new List<string>();

            //Call all interfaces to process each message
            for (int i = 0; i < inResponse.PMSG.Count; i++)
            {
                PixPackage pixPackage = inResponse.PMSG[i];
                // Starts true, so with no listeners registered every message is kept. &= does not
                // short-circuit, so each listener still sees the message after another has
                // returned false.
                bool processed = true;
                foreach (SpringPixBoxInteface inter in SpringPixBoxIntefaceManager.Singleton.PixBoxList)
                {
                    // The listener results are combined; a message is confirmed only if every
                    // listener processed it.
                    processed &= inter.MsgRecieved(pixPackage);
                }

                // Rejected messages are removed so that only accepted ones are confirmed. i steps
                // back so the element shifted into slot i is not skipped: with three messages and
                // the second rejected, i goes 1, 0, then 1 again to reach the former third. If
                // every message is rejected, ConfirmPackage receives an empty list.
                if (!processed)
                {
                    inResponse.PMSG.RemoveAt(i);
                    i--;
                }
            }


            //Acknowledge that we have processed all the data
            SpringCommManager.Singleton.ConfirmPackage(inResponse.PMSG);
        }

        /// <summary>
        /// A failed inbox check retries after the interval.
        /// </summary>
        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);

            SpringCommManager.Singleton.CheckInbox();
        }
    }

    public class CheckPixBoxOutboxResponseHandler : ClientResponseHandler<CheckPixBoxOutboxResponse>
    {
        

        public override void HandleResponse(CheckPixBoxOutboxResponse inResponse)
        {
            if(inResponse.PMSG == null)
            {
                System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);

                SpringCommManager.Singleton.CheckOutbox();

                return;
            }


            // Outbox packages are confirmed as received, with no listener involved.
            SpringCommManager.Singleton.ConfirmOutbox(inResponse.PMSG);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);

            SpringCommManager.Singleton.CheckOutbox();
        }
    }

    public class ConfirmPixBoxInboxResponseHandler : ClientResponseHandler<ConfirmPixBoxInboxResponse>
    {
        public override void HandleResponse(ConfirmPixBoxInboxResponse inResponse)
        {
            // Success and failure both lead to the next inbox check, so a failed confirmation does
            // not stop polling.
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckInbox();
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckInbox();
        }
    }


    public class ConfirmPixBoxOutboxResponseHandler : ClientResponseHandler<ConfirmPixBoxOutboxResponse>
    {

        

        public override void HandleResponse(ConfirmPixBoxOutboxResponse inResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckOutbox();
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckOutbox();
        }
    }

    public class SendPixBoxConvoPackResponseHandler : ClientResponseHandler<SendPixBoxConvoPackResponse>
    {
        

        /// <summary>
        /// Both outcomes of a convo pack send are ignored, and listeners are not told.
        /// </summary>
        public override void HandleResponse(SendPixBoxConvoPackResponse inResponse)
        {
            
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            
        }
    }

    public class SendPixBoxPackageResponseHandler : ClientResponseHandler<SendPixBoxPackageResponse>
    {
        

        public override void HandleResponse(SendPixBoxPackageResponse inResponse)
        {
            foreach (SpringPixBoxInteface inter in SpringPixBoxIntefaceManager.Singleton.PixBoxList)
            {
                // Every registered listener is told of the send, with the response's PPID and PLOH
                // values.
                inter.MsgSent(inResponse.PPID,inResponse.PLOH);
            }
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            foreach (SpringPixBoxInteface inter in SpringPixBoxIntefaceManager.Singleton.PixBoxList)
            {
                // MsgSentFailed takes no arguments, so listeners cannot tell from it which send
                // failed.
                inter.MsgSentFailed();
            }
        }
    }
}
