namespace Spring.Comms
{
    /// <summary>
    /// One PixBox message: SID is the sender's id, PPID the package id, PT the message type, PLOH
    /// the heading and PLO the payload.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class PixPackage
    {
        public string SID { get; set; }
        public string PPID { get; set; }
        public string PT { get; set; }
        public string PLOH { get; set; }
        public string PLO { get; set; }
    }
}
