/*
 * Plain sub account record; unlike the packets it is neither a DataPacket nor Preserve-marked.
 */
using Android.Runtime;

namespace Spring.Comms.Request
{
    public class SubAccount
    {
        public string PID;
        public string SubAccountID;
        public string SubAccountName;
        public string SubAccountType;
    }
}
