/*
 * Performs one blocking request and reply over the shared TCPMainLoop. It builds JSON text from
 * the version, user key, request header and data, encrypts it, queues the ciphertext under its
 * packet id, then polls MsgReturned every 500 ms until the receive side marks that id as answered.
 * When the poll count runs out, or once Disconnect flags the request, it throws
 * ErrorDataPacketException with a TIMEOUT header. It throws with NO_CONNECTION if its slot has
 * vanished while the manager reports disconnected. The manager's running-request counter rises on
 * entry and falls on each exit path.
 */
using System;
using Spring.Comms.Utils;
using Newtonsoft.Json;

namespace Spring.Comms.TCP
{
    internal class TCPRequest
    {
        public static string RequestType = "game";
        public static string Version = "v1";

        private TCPMainLoop mTCPLoop;

        private int mPacketIndex;
        
        public System.Security.Cryptography.RijndaelManaged TCPRijndael;
        public byte[] TCPRijndaelKey;     
        

        /// <summary>
        /// Counted in 500 ms polls, so the wait ends on the 21st poll, after about 10.5 seconds.
        /// </summary>
        public int MAXWaitTimeAmount = 20; // 10 SECONDS;   
        public int CurrentWaitTimeAmount = 0;   

        /// <summary>
        /// Set by TCPMainLoop.Disconnect through SetForRemoval; the wait loop checks it on every
        /// poll.
        /// </summary>
        public bool RemoveFromRequest = false;

        public TCPRequest(TCPMainLoop inTCPLoop, int inPacketID)
        {
            mTCPLoop = inTCPLoop;
            mPacketIndex = inPacketID;
            RemoveFromRequest = false;
        }

        public void SetForRemoval ()
        {
            RemoveFromRequest = true;
        }

        public string SendRequestSync (string inVersion, string inRequestHeader, string inRequestString, string inUserCommunicationKey)
        {
            mTCPLoop.SpringCommManager.mNumberOfRunningRequest +=1;

            string ToRet = "";
            
            // Fields are concatenated without escaping, so the key, header and data must not
            // contain double quotes or backslashes if the text is to stay valid JSON.
            string TCPJson = "{\"V\":\""+ TCPRequest.Version+"\",\"PK\":\""+inUserCommunicationKey+"\",\"EReq\":\""+ inRequestHeader+"\",\"EData\":\""+ inRequestString+"\"}";
            
            string EncryptedJsonString = Spring.Comms.Utils.StringCipher.Encrypt(TCPJson, TCPRijndael, ref TCPRijndaelKey);
            
            // Encrypt's result is read as base64, and the decoded ciphertext bytes are what goes
            // on the wire.
            byte[] TCPBuffer = System.Convert.FromBase64String(EncryptedJsonString);

            // False means the loop was not connected and nothing was queued. 10000 is passed as
            // the per-message timeout.
            if (!mTCPLoop.Send(TCPBuffer, 0, TCPBuffer.Length, 10000, mPacketIndex)) {

                lock (mTCPLoop.MsgReturned) {
                    if (!mTCPLoop.MsgReturned.ContainsKey (mPacketIndex)) {
                        mTCPLoop.MsgReturned.Remove (mPacketIndex);
                    }
                }
                mTCPLoop.SpringCommManager.mNumberOfRunningRequest -= 1;
                return "";
            }

            // Creates the slot unless the reply already arrived, and links it to this request so
            // Disconnect can reach it. An existing slot keeps its stored data.
            lock (mTCPLoop.MsgReturned) {
                if (!mTCPLoop.MsgReturned.ContainsKey (mPacketIndex)) {
                    mTCPLoop.MsgReturned.Add (mPacketIndex, new TCP_MSG ());
                }
                mTCPLoop.MsgReturned [mPacketIndex].OwnerTCPRequest = this;
            }

            bool IsWaiting = true;

            while (IsWaiting)
            {
                
                System.Threading.Thread.Sleep (500);
                CurrentWaitTimeAmount++;
                // Either limit ends the wait with a TIMEOUT error, after the slot is removed and
                // the counter is lowered.
                if (CurrentWaitTimeAmount > MAXWaitTimeAmount || RemoveFromRequest) {

                    lock (mTCPLoop.MsgReturned) {
                        mTCPLoop.MsgReturned.Remove (mPacketIndex);

                    }

                    IsWaiting = false;
                    mTCPLoop.SpringCommManager.mNumberOfRunningRequest -= 1;
                    CurrentWaitTimeAmount = 0;
                    var errorPacket = new Spring.Comms.ErrorDataPacket();
                    errorPacket.MsgHeadStacks.Add(Spring.Comms.Errors.CommsError.TIMEOUT);
                    errorPacket.MsgBodyStacks.Add("Request Timed out");
                    errorPacket.ErrorPayload = 10;
                    throw new Spring.Comms.Errors.ErrorDataPacketException(){EDP = errorPacket};

                }


                lock (mTCPLoop.MsgReturned) {
                    
                if (mTCPLoop.MsgReturned.ContainsKey (mPacketIndex)) {
                    // Null characters are stripped from the decrypted text, and the slot is
                    // removed from MsgReturned before returning.
                    if (mTCPLoop.MsgReturned [mPacketIndex].RecievedData) {
                        mTCPLoop.SpringCommManager.mNumberOfRunningRequest -= 1;
                        ToRet = mTCPLoop.MsgReturned [mPacketIndex].Data;
                        mTCPLoop.MsgReturned.Remove(mPacketIndex);
                        IsWaiting = false;
                        ToRet = ToRet.Replace ("\0", "");
                        return ToRet;
                    }
                }  else if (!mTCPLoop.SpringCommManager.mConnected)
                {
                    mTCPLoop.MsgReturned.Remove(mPacketIndex);
                    IsWaiting = false;
                    mTCPLoop.SpringCommManager.mNumberOfRunningRequest -= 1;
                    var errorPacket = new Spring.Comms.ErrorDataPacket();
                    errorPacket.MsgHeadStacks.Add(Spring.Comms.Errors.CommsError.NO_CONNECTION);
                    errorPacket.MsgBodyStacks.Add("Request Timed out");

                    errorPacket.ErrorPayload = 10;
                    throw new Spring.Comms.Errors.ErrorDataPacketException(){EDP = errorPacket};

                    }
                }

                
            }

            return ToRet;
            
        }
    }	
}
