/*
 * Purchase check sent with PName, PToken, PID and UID, all empty strings by default, and its
 * SUCCED reply.
 */
using Android.Runtime;

namespace Spring.Comms.Response
{
    [Preserve(AllMembers = true)]
    public class IAP_GoogleCheck : DataPacket
    {
        public string PName = "";
        public string PToken = "";
        public string PID = "";
        public string UID = "";
    }

    [Preserve(AllMembers = true)]
    public class IAP_GoogleCheckResponse : DataPacket
    {
        public bool SUCCED { get; set; }
    }
}
