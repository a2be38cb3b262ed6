/*
 * Session request carrying SCOMMKEY, and its reply with SEX and SMO.
 */
using Android.Runtime;
using System;

namespace Spring.Comms.Request
{
    [Preserve(AllMembers = true)]
    public class Session : DataPacket
    {
        public string SCOMMKEY { get; set; }

        /// <summary>
        /// Returns a new random GUID string on each call; it does not set SCOMMKEY.
        /// </summary>
        public string GenerateSessionUID()
        {
            return Guid.NewGuid().ToString();
        }
    }

    [Preserve(AllMembers = true)]
    public class SessionResponse : DataPacket
    {
        public string SEX { get; set; }
        public string SMO { get; set; }
    }
}
