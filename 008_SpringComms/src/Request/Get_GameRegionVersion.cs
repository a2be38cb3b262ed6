/*
 * Request carrying GC, RC and DC strings, answered with one string V; Preserve keeps all
 * serialised members through linking.
 */
using Android.Runtime;

namespace Spring.Comms.Request
{
    [Preserve(AllMembers = true)]
    public class Get_GameRegionVersion : DataPacket
    {
        public string GC { get; set; }
        public string RC { get; set; }
        public string DC { get; set; }
    }

    [Preserve(AllMembers = true)]
    public class Get_GameRegionVersionResponse : DataPacket
    {
        public string V { get; set; }
    }
}
