/*
 * Handles the reply to a session request. On success it sends a SessionFinalizeRequest built from
 * SCOMMKEY and this client's key. On failure it either reconnects or forces a disconnect.
 */
using System.Threading;
using Spring.Comms.Errors;
using Spring.Comms.Request;
using Spring.Comms.TCP;
namespace Spring.Comms.Response
{
    public class SessionResponseHandler : ClientResponseHandler<SessionResponse>
    {
        /// <summary>
        /// Static and shared by all instances; a successful response sets it back to 10.
        /// </summary>
        public static int SessionResponseRetry = 10;
        /// <summary>
        /// Must be assigned before the response arrives, because it is copied into the finalize
        /// request.
        /// </summary>
        public string SCOMMKEY;
        SpringCommManager SpringCommManager;
        public SessionResponseHandler(SpringCommManager inSpringCommManager)
        {
            this.SpringCommManager = inSpringCommManager;
        }

        public string GetMyCommunicationKey()
        {
            return "CLIENT_COMMUNICATION_KEY_PLACEHOLDER";
        }

        public override void HandleResponse(SessionResponse inResponse)
        {
             SessionResponseRetry = 10;
            SesssionFinalizeResponseHandler SesssionFinalizeResponseHandler = new SesssionFinalizeResponseHandler(this.SpringCommManager);
            SessionFinalizeRequest InFinRequest = new SessionFinalizeRequest()
            {
                SCOMMKEY = SCOMMKEY,
                CSPK = GetMyCommunicationKey()
            };
            SpringCommManager.CRM.SendRequest<SessionFinalizeResponse>(InFinRequest, SesssionFinalizeResponseHandler, true);
        }
        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            Thread.Sleep(100);
            // Reads only the first error code and expects MsgHeadStacks to hold at least one
            // entry. A connection loss or timeout retries through ReconnectSession; any other code
            // ends the connection.
            if (inFailedResponse.MsgHeadStacks[0] == CommsError.NO_CONNECTION || inFailedResponse.MsgHeadStacks[0] == CommsError.TIMEOUT)
            {
                SpringCommManager.ReconnectSession();
            }
            else
            {
                SpringCommManager.ForceDisconnect();
            }


            base.HandleFailedResponse(inFailedResponse);
        }
    }
}
