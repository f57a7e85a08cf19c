/*
 * Packets for the PixBox mailbox exchanges (checking the inbox and outbox, confirming inbox
 * messages) and for asking the server's date. All of them derive from DataPacket and carry
 * [Preserve(AllMembers = true)], so the Xamarin.Android linker keeps their members.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;

namespace Spring.Comms.Request
{
    [Preserve(AllMembers = true)]
    public class CheckPixBoxInbox : DataPacket
    {
        public string PID { get; set; }

        public CheckPixBoxInbox()
        {

        }
    }

    [Preserve(AllMembers = true)]
    public class CheckPixBoxInboxResponse : DataPacket
    {
        /// <summary>
        /// CheckPixBoxInboxResponseHandler treats a null PMSG as having no messages and polls again
        /// after mPixBoxCheckTime.
        /// </summary>
        public List<PixPackage> PMSG { get; set; }

        public CheckPixBoxInboxResponse()
        {

        }
    }


    [Preserve(AllMembers = true)]
    public class CheckPixBoxOutbox : DataPacket
    {
        public string PID { get; set; }
        public CheckPixBoxOutbox()
        {

        }
    }

    [Preserve(AllMembers = true)]
    public class CheckPixBoxOutboxResponse : DataPacket
    {
        public List<PixPackage> PMSG { get; set; }
        public CheckPixBoxOutboxResponse()
        {

        }
    }

    [Preserve(AllMembers = true)]
    public class GetDateFromServer : DataPacket
    {
    }

    [Preserve(AllMembers = true)]
    public class GetDateFromServer_Response : DataPacket
    {
        /// <summary>
        /// DTIME arrives as a DateTime; its Kind depends on how the packet is deserialized.
        /// </summary>
        public DateTime DTIME { get; set; }
    }

    [Preserve(AllMembers = true)]
    public class ConfirmPixBoxInbox : DataPacket
    {
        public string PID { get; set; }
        public List<PixPackage> MSGRec { get; set; }
    }
}
