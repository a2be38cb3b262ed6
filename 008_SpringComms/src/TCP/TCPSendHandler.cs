/*
 * Frames one message and starts an asynchronous send of it on a socket. The frame is the payload
 * length and the packet id, both in machine byte order from BitConverter, followed by the payload
 * and TCPHelper.CharacterTerminate. TCPMainLoop's receive parser reads this same layout.
 * IsSendingMSG is true from DoSend until the send callback finishes.
 */
using System.Net.Sockets;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Spring.Comms.TCP
{
    internal class TCPSendHandler
    {
        private bool isSendingMSG;


        public bool IsSendingMSG
        {
            get { return isSendingMSG; }
        }

        public TCPSendHandler ()
        {
            isSendingMSG = false;
        }

        /// <summary>
        /// Completes the send on a callback thread. Failures are only written to the console, and
        /// isSendingMSG is cleared either way.
        /// </summary>
        private void SendCallback (IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket socket = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int bytesSent = socket.EndSend(ar);
                
            }
            catch (Exception e)
            {
               System.Console.WriteLine (e.ToString());
            }

            
            isSendingMSG = false;
        }


        public bool DoSend (Socket socket, byte[] buffer, int offset, int size, int timeout, int packID)
        {
            isSendingMSG = true;

            List<byte> ListBuffer = new List<byte>();
            // At this point size is the payload length, and that is the value recorded in the
            // header.
            byte[] MsgLength = System.BitConverter.GetBytes(size);
            byte[] PacketId = System.BitConverter.GetBytes(packID);

            ListBuffer.AddRange(MsgLength);
            ListBuffer.AddRange(PacketId);
            ListBuffer.AddRange(buffer);
            
            ListBuffer.AddRange(TCPHelper.CharacterTerminate);

            // After these additions size is the full frame length; a 48-byte payload becomes 48
            // plus both header fields plus the terminator length.
            size += TCPHelper.MSGLENGTH;
            size += TCPHelper.PACKETIDLENGTH;
            size += TCPHelper.TERMINATELENGTH;

            byte[] FinalBuffer = ListBuffer.ToArray();
            
            try
            {

                // BeginSend returns at once, so a true result means the send was started, not
                // completed.
                socket.BeginSend(FinalBuffer, 0, size, SocketFlags.None, new AsyncCallback(SendCallback), socket);
            }
            catch (SocketException ex)
            {   
                // For these three codes it sleeps 30 ms and falls through to return true without
                // issuing the send again; any other socket error returns false.
                if (ex.SocketErrorCode == SocketError.WouldBlock || ex.SocketErrorCode == SocketError.IOPending || ex.SocketErrorCode == SocketError.NoBufferSpaceAvailable)
                { 
			        // socket buffer is probably full, wait and try again
			        System.Threading.Thread.Sleep(30);
	            }
                else
                {
                    return false;
                    // any serious error occurr
                }
	        }

            return true;


        }
    
    }
}
