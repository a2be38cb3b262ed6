/*
 * Keeps one process-wide list of SpringPixRequestInteface listeners, reached through the lazily
 * created Singleton; AddInterface appends without checking for duplicates, so a listener added
 * twice is kept twice.
 */
using System.Collections.Generic;

namespace Spring.Comms.Interface
{
    internal class SpringPixRequestIntefaceManager
    {
        private static SpringPixRequestIntefaceManager localSingleton;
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
        public List<global::Spring.Comms.Interface.SpringPixRequestInteface> PixReqList = new List<global::Spring.Comms.Interface.SpringPixRequestInteface>();

        private SpringPixRequestIntefaceManager()
        {
            // Creating the singleton turns off the Expect: 100-continue handshake for all later
            // HttpWebRequest traffic in the process.
            System.Net.ServicePointManager.Expect100Continue = false;
        }
        public void AddInterface(global::Spring.Comms.Interface.SpringPixRequestInteface inCEvent)
        {
            PixReqList.Add(inCEvent);
        }
    }
}
