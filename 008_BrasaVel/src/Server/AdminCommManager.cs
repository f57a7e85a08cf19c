using Spring.Comms;
using BrasaVel.Server;

namespace BrasaVel.Server
{
    public class AdminCommManager
    {
        private static AdminCommManager singleton;
        /// <summary>
        /// Created lazily with no locking, so the first access must come from a single thread.
        /// </summary>
        public static AdminCommManager Singleton
        {
            get
            {
                if (singleton == null)
                {
                    singleton = new AdminCommManager();                    
                }
                return singleton;
            }
        }
        
        private AdminCommManager()
        {
            NotConnectedPacket = new ErrorDataPacket();
            NotConnectedPacket.MsgHeadStacks.Add("NOT CONNECTED TO SERVER");
            NotConnectedPacket.MsgBodyStacks.Add("NOT CONNECTED TO SERVER");
        }
                
        /// <summary>
        /// Static but filled by the private constructor, so it stays null until Singleton has been
        /// accessed once.
        /// </summary>
        static public ErrorDataPacket NotConnectedPacket;
    }
}
