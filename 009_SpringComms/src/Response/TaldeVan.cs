/*
 * Request and response packets for three store-specific checks (Google, iOS and Amazon). Each
 * request carries a few identifier strings and each response a single bool. A handler for the
 * Amazon response prints it and hands failures to the base class.
 */
using Android.Runtime;
using Spring.Comms.Request;
using System;

namespace Spring.Comms.Response
{
    [Preserve(AllMembers = true)]
    public class IAP_GoogleCheck : DataPacket
    {
        /// <summary>
        /// The string fields start as "", so a request sent without setting one carries an empty
        /// string, not null.
        /// </summary>
        public string PName = "";
        public string PToken = "";
        public string PID = "";
        public string UID = "";
        public IAP_GoogleCheck()
        {

        }
    }

    [Preserve(AllMembers = true)]
    public class IAP_GoogleCheckResponse : DataPacket
    {
        public bool SUCCED { get; set; }
        public IAP_GoogleCheckResponse()
        {
        }
    }

    [Preserve(AllMembers = true)]
    public class IAP_IOSCheck : DataPacket
    {
        public string RCP = "";
        public string UID = "";
        public IAP_IOSCheck()
        {

        }
    }

    [Preserve(AllMembers = true)]
    public class IAP_IOSCheckResponse : DataPacket
    {
        public bool SUCCED { get; set; }
        public IAP_IOSCheckResponse()
        {
        }
    }

    [Preserve(AllMembers = true)]
    public class IAP_AmazonCheck : DataPacket
    {
        public string PKG = "";
        public string PID = "";
        public string UID = "";
        public string RID = "";
        public IAP_AmazonCheck()
        {

        }
    }

    [Preserve(AllMembers = true)]
    public class IAP_AmazonCheckResponse : DataPacket
    {
        /// <summary>
        /// The Amazon response names its flag S, where the other two responses use SUCCED.
        /// </summary>
        public bool S { get; set; }
        public IAP_AmazonCheckResponse()
        {
        }
    }

    /// <summary>
    /// Only the Amazon response has a handler in this set.
    /// </summary>
    public class IAP_AmazonResponseHandler : ClientResponseHandler<IAP_AmazonCheckResponse>
    {
        public override void HandleResponse(IAP_AmazonCheckResponse inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
}
