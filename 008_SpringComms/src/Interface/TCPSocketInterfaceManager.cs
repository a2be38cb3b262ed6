/*
 * Keeps the SpringTCPSocketInterface listeners that TCPMainLoop notifies on connect and
 * disconnect. It is reached through SpringCommManager.TCPSocketInterManager.
 */
using System.Collections.Generic;
using System.Net;
using Spring.Comms.Errors;

namespace Spring.Comms.Interface
{
    internal class TCPSocketInterfaceManager
    {
        public List<SpringTCPSocketInterface> SocketLists = new List<SpringTCPSocketInterface>();
    
        public TCPSocketInterfaceManager ()
        {
            // Sets the same process-wide ServicePointManager option as the PixBox manager.
            ServicePointManager.Expect100Continue = false;
        }

        public void AddInterface(SpringTCPSocketInterface inCEvent)
        {
            SocketLists.Add (inCEvent);
        }

        
    }
}
