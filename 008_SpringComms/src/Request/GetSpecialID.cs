/*
 * Request with two bool flags and a PID, answered with PIXID and SUBID like GetPixID; Preserve
 * keeps all members through linking.
 */
using Android.Runtime;

namespace Spring.Comms.Request
{
    [Preserve(AllMembers = true)]
    public class GetSpecialID : DataPacket
    {
        public bool MSG { get; set; }
        public bool MSGID { get; set; }
        public string PID { get; set; }
    }

    [Preserve(AllMembers = true)]
    public class GetSpecialIDResponse : DataPacket
    {
        public string PIXID { get; set; }
        public string SUBID { get; set; }
    }
}
