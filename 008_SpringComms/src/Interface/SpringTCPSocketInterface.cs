/*
 * Listener for connection, login and session events; the login callbacks carry the server's
 * LoginResponse or ErrorDataPacket.
 */
using Spring.Comms.Request;
namespace Spring.Comms.Interface
{
    public interface SpringTCPSocketInterface
    {
        void Disconnected();
        void Connected();
        void FailedConnection();
        void LoginSucceded(LoginResponse inResponse);
        void LoginFailed(ErrorDataPacket inErrorDataPacket);
        void SessionConnected();
        void SessionDisconnected();
    }
}
