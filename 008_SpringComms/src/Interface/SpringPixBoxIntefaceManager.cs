/*
 * Holds one lazily created, shared registry of SpringPixBoxInteface listeners. Callers register
 * through AddInterface and read PixBoxList directly.
 */
using System.Collections.Generic;
using Spring.Comms.Errors;

using System.Net;

namespace Spring.Comms.Interface
{
    internal class SpringPixBoxIntefaceManager
    {
        private static SpringPixBoxIntefaceManager localSingleton;

        /// <summary>
        /// The constructor is private, so this property is the only way to obtain the instance; it
        /// is built on first read.
        /// </summary>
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

        public List<SpringPixBoxInteface> PixBoxList = new List <SpringPixBoxInteface>();

        SpringPixBoxIntefaceManager ()
        {
            // Turning off Expect100Continue process-wide makes HttpWebRequest POSTs send the body
            // at once instead of waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
        }
        
        
        public void AddInterface(SpringPixBoxInteface inCEvent)
        {
            PixBoxList.Add (inCEvent);
        }

       
    }
}
