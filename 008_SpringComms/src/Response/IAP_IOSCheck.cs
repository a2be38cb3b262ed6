/*
 * Purchase check carrying RCP and UID, both empty by default, answered with a SUCCED flag.
 */
using Android.Runtime;

namespace Spring.Comms.Response
{
    [Preserve(AllMembers = true)]
    public class IAP_IOSCheck : DataPacket
    {
        public string RCP = "";
        public string UID = "";
    }

    [Preserve(AllMembers = true)]
    public class IAP_IOSCheckResponse : DataPacket
    {
        public bool SUCCED { get; set; }
    }
}
