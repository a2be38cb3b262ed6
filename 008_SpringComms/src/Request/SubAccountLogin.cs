/*
 * Sub account login request and reply, with the same fields as Login and LoginResponse. SType
 * again defaults to SocialType.None instead of the enum's first member.
 */
using Android.Runtime;

namespace Spring.Comms.Request
{
    [Preserve(AllMembers = true)]
    public class Sub_Login : DataPacket
    {
        public string ATokenID { get; set; }
        public string SubAccID { get; set; }
        public bool SubAcc { get; set; }
        public string PIXID { get; set; }
        public string REG { get; set; }
        public SocialType SType = SocialType.None;
    }

    [Preserve(AllMembers = true)]
    public class Sub_LoginResponse : DataPacket
    {
        public bool NEW { get; set; }
        public string PIXID { get; set; }
        public string ATOK { get; set; }
        public SocialType SType = SocialType.None;
    }
}
