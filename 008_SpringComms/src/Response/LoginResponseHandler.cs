/*
 * Relays the login result to every SpringTCPSocketInterface listener held by the SpringCommManager
 * passed to the constructor.
 */
using System;
using Spring.Comms.TCP;
using Spring.Comms.Request;

namespace Spring.Comms.Response
{
    public class LoginResponseHandler : ClientResponseHandler<LoginResponse>
    {
        private SpringCommManager SpringCommManager;
        public Login LoginData;
        /// <summary>
        /// The manager is required; both callbacks read its TCPSocketInterManager.
        /// </summary>
        public LoginResponseHandler(SpringCommManager inSpringCommManager)
        {
            this.SpringCommManager = inSpringCommManager;
        }
        /// <summary>
        /// Writes the response to the console, then calls LoginSucceded on each listener in list
        /// order.
        /// </summary>
        public override void HandleResponse(LoginResponse inResponse)
        {
            Console.WriteLine(inResponse);
            foreach (Comms.Interface.SpringTCPSocketInterface SpringTCPSocketInter in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                SpringTCPSocketInter.LoginSucceded(inResponse);
            }
        }
        /// <summary>
        /// The base handler runs first, then each listener receives LoginFailed with the same error
        /// packet.
        /// </summary>
        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
            foreach (Comms.Interface.SpringTCPSocketInterface SpringTCPSocketInter in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                SpringTCPSocketInter.LoginFailed(inFailedResponse);
            }
        }
    }
}
