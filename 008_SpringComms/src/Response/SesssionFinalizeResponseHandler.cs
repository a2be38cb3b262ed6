/*
 * Reports the outcome of session finalisation to every listener in
 * TCPSocketInterManager.SocketLists.
 */
using System;
using Spring.Comms.TCP;
using Spring.Comms.Request;

namespace Spring.Comms.Response
{
    public class SesssionFinalizeResponseHandler : ClientResponseHandler<SessionFinalizeResponse>
    {
        SpringCommManager SpringCommManager;
        public SesssionFinalizeResponseHandler(SpringCommManager inSpringCommManager)
        {
            this.SpringCommManager = inSpringCommManager;
        }
        /// <summary>
        /// Every listener gets SessionConnected whatever value SUCCED holds; SUCCED is only written
        /// to the console.
        /// </summary>
        public override void HandleResponse(SessionFinalizeResponse inResponse)
        {
            Console.WriteLine(inResponse.SUCCED);
            foreach (Comms.Interface.SpringTCPSocketInterface SpringTCPSocketInter in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                SpringTCPSocketInter.SessionConnected();
            }
        }
        /// <summary>
        /// Sends SessionDisconnected to each listener and, unlike the other handlers here, does not
        /// call the base failure handler.
        /// </summary>
        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            foreach (Comms.Interface.SpringTCPSocketInterface SpringTCPSocketInter in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                SpringTCPSocketInter.SessionDisconnected();
            }
        }
    }
}
