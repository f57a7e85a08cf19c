/*
 * Keeps, in one lazily created instance reached through Singleton, the SpringPixBoxInteface
 * listeners that the PixBox response handlers notify. Creating that instance sets
 * ServicePointManager.Expect100Continue to false for the whole process.
 */
using Spring.Comms;
using Spring.Comms.Core;
using Spring.Comms.Request;
using System.Collections.Generic;

namespace Spring.Comms.Interface
{
    class SpringPixBoxIntefaceManager
    {
        static SpringPixBoxIntefaceManager localSingleton;
        public static SpringPixBoxIntefaceManager Singleton
        {
            get
            {
                if (localSingleton == null)
                {
                    localSingleton = new SpringPixBoxIntefaceManager();
                }

                return localSingleton;
            }
        }

        public List<SpringPixBoxInteface> PixBoxList = new List<SpringPixBoxInteface>();

        SpringPixBoxIntefaceManager()
        {
            System.Net.ServicePointManager.Expect100Continue = false;
        }

        /// <summary>
        /// There is no duplicate check, so an interface added twice is notified twice.
        /// </summary>
        public void AddInterface(SpringPixBoxInteface inCEvent)
        {
            PixBoxList.Add(inCEvent);
        }

    }
}
