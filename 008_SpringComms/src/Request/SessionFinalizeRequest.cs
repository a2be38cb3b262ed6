/*
 * Session finalisation packet and its SUCCED reply.
 */
using Android.Runtime;
using Spring.Comms.Utils;

namespace Spring.Comms.Request
{
    [Preserve(AllMembers = true)]
    public class SessionFinalizeRequest : DataPacket
    {
        public string SCOMMKEY { get; set; }
        public string CSPK { get; set; }

        /// <summary>
        /// Replaces CSPK with its asymmetric encryption under the given modulus and exponent
        /// strings; calling it twice would encrypt the ciphertext again.
        /// </summary>
        public void Encrypt(string asymMod, string asymExpo)
        {
            this.CSPK = AssymHelper.EncryptHashKeyWithAssymWithString(asymMod, asymExpo, this.CSPK);
        }
    }

    [Preserve(AllMembers = true)]
    public class SessionFinalizeResponse : DataPacket
    {
        public bool SUCCED { get; set; }
    }
}
