/*
 * Request carrying ATokenID and PID, answered with PIXID and SUBID; Preserve keeps all members
 * from being stripped by the Android linker.
 */
using Android.Runtime;

namespace Spring.Comms.Request
{
    [Preserve(AllMembers = true)]
    public class GetPixID : DataPacket
    {
        public string ATokenID { get; set; }
        public string PID { get; set; }
    }

    [Preserve(AllMembers = true)]
    public class GetPixIDResponse : DataPacket
    {
        public string PIXID { get; set; }
        public string SUBID { get; set; }
    }
}
