/*
 * Listener for the life of a PixRequest: sent, failed, accepted or declined, each passing the
 * request.
 */
using Newtonsoft.Json;

namespace Spring.Comms.Interface
{
    public interface SpringPixRequestInteface
    {
        void RequestSent(PixRequest inRID);
        void RequestFailed(PixRequest inRID);
        void RequestAccepted(PixRequest inRID);
        void RequestDeclined(PixRequest inRID);
    }
}
