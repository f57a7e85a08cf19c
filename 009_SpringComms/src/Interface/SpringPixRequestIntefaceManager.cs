/*
 * Keeps the SpringPixRequestInteface objects registered through AddInterface in one lazily created
 * instance reached through Singleton. Creating it sets ServicePointManager.Expect100Continue to
 * false, so HTTP requests in the process send their body without waiting for a 100-Continue reply.
 */
using Spring.Comms;
using Spring.Comms.Core;
using Spring.Comms.Request;
using System.Collections.Generic;

namespace Spring.Comms.Interface
{
    class SpringPixRequestIntefaceManager
    {
        static SpringPixRequestIntefaceManager localSingleton;
        public static SpringPixRequestIntefaceManager Singleton
        {
            get
            {
                if (localSingleton == null)
                {
                    localSingleton = new SpringPixRequestIntefaceManager();
                }

                return localSingleton;
            }
        }

        public List<SpringPixRequestInteface> PixReqList = new List<SpringPixRequestInteface>();

        SpringPixRequestIntefaceManager()
        {
            System.Net.ServicePointManager.Expect100Continue = false;
        }

        /// <summary>
        /// Adds without checking for duplicates.
        /// </summary>
        public void AddInterface(SpringPixRequestInteface inCEvent)
        {
            PixReqList.Add(inCEvent);
        }

    }
}
