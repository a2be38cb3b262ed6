/*
 * Request to add a sub account with PID, SID, SName and SType, and its reply, whose SACRes says
 * whether the account was already used.
 */
using Android.Runtime;

namespace Spring.Comms.Request
{
    public enum SACResponse
    {
        SAC_ACCOUNT_USED,
        SAC_SUCCEDED
    }

    [Preserve(AllMembers = true)]
    public class AddSAC : DataPacket
    {
        public string PID { get; set; }
        public string SID { get; set; }
        public string SName { get; set; }
        public string SType { get; set; }
    }

    [Preserve(AllMembers = true)]
    public class AddSACRes : DataPacket
    {
        public SACResponse SACRes;
        public string PID;
        public string Message;
    }
}
