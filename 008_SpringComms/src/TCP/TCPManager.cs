/*
 * Entry point for the TCP path. It owns one TCPMainLoop, starts and drops its connection, and
 * creates TCPRequest objects, each stamped with the next packet id and given this manager's
 * cipher.
 */
namespace Spring.Comms.TCP
{
    internal class TCPManager
    {
        private TCPMainLoop mMainLoop;

        static volatile string TCPHASHKEY = "TCP_HASH_KEY_PLACEHOLDER";
        private System.Security.Cryptography.RijndaelManaged TCPRijndael;
        private SpringCommManager SpringCommManager;
        private byte[] TCPRijndaelKey;
        

        private int CurrentIndex = 0;

        public TCPManager (SpringCommManager inSpringCommManager)
        {
            this.SpringCommManager = inSpringCommManager;
            
            TCPRijndael = Spring.Comms.Utils.StringCipher.GetRijndaelManaged(TCPHASHKEY, ref TCPRijndaelKey);
            // The loop builds its own cipher from the same passphrase; this manager's cipher is
            // the one handed to requests.
            mMainLoop = new TCPMainLoop(this.SpringCommManager);
        }

        public bool StartConnection (string inIP, int inPort)
        {
            return mMainLoop.InitMainLoop(inIP, inPort);
        }

        public void ForceDisconnect ()
        {
            mMainLoop.Disconnect();
        }

        /// <summary>
        /// Post-increment hands out 0 first, then 1, 2 and so on. This keeps request ids apart from
        /// -1 (push) and -2 (no packet) until the counter wraps past int.MaxValue.
        /// </summary>
        public int GetPacketIndex ()
        {
            return CurrentIndex++;    
            
        }


        public TCPRequest GetRequest ()
        {
            
            // Every request receives the same cipher object and key array.
            TCPRequest ToRet = new TCPRequest(mMainLoop, GetPacketIndex());
            ToRet.TCPRijndael = TCPRijndael;
            ToRet.TCPRijndaelKey = TCPRijndaelKey;
            return ToRet;
        }
    }
}
