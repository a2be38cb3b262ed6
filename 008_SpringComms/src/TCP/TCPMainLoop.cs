/*
 * Runs one TCP connection to the server through four parts: a queue of outgoing messages, a
 * background sender thread, a background liveness poller, and an asynchronous receive chain that
 * reassembles encrypted replies. Each frame is a length field, a packet id field, the body and a
 * terminator sequence. Incoming bytes go through a state machine (NO_HEADER, WAITING_HEADER, BODY)
 * whose position is kept in fields across receives. A finished body is decrypted and either handed
 * to the push manager when its id is -1, or stored in MsgReturned for the waiting TCPRequest.
 * Disconnect tears all of this down under SendLock, blanks pending replies, marks waiting requests
 * for removal and notifies listeners.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Spring.Comms.TCP
{
    internal class TCPMainLoop
    {
        /// <summary>
        /// Passphrase for the cipher that decrypts incoming bodies. TCPManager builds the cipher
        /// for outgoing requests from a field holding the same text.
        /// </summary>
        static volatile string TCPHASHKEY = "TCP_HASH_KEY_PLACEHOLDER";

        private System.Security.Cryptography.RijndaelManaged TCPRijndael;
        /// <summary>
        /// Filled by GetRijndaelManaged through ref, then passed by ref to every Decrypt call.
        /// </summary>
        private byte[] TCPRijndaelKey;

        /// <summary>
        /// Outgoing messages in FIFO order. Every read and write happens under SendLock, and
        /// Disconnect clears the queue.
        /// </summary>
        List<TCPMSG> MsgQueue = new List<TCPMSG>();
        public List<int> MsgWaiting = new List<int>();
        /// <summary>
        /// Serializes Send, the sending thread's queue drain and Disconnect, so a message cannot
        /// enter the queue while the connection is being torn down.
        /// </summary>
        private object SendLock = new object();
        
        /// <summary>
        /// Set true only by a successful ConnectToServer and false only by Disconnect. Send, the
        /// sender and poller loops, and InternalSendFromLoop all check it.
        /// </summary>
        private bool Connected = false;

        /// <summary>
        /// ConnectToServer replaces this with a new TcpClient after Disconnect sets it to null,
        /// because a closed TcpClient cannot connect again.
        /// </summary>
        System.Net.Sockets.TcpClient tcpClient = new TcpClient();
        /// <summary>
        /// Reply slots keyed by packet id, locked on the dictionary itself. TCPRequest creates and
        /// polls slots, the receive path fills them, and Disconnect blanks them.
        /// </summary>
        public volatile Dictionary <int,TCP_MSG> MsgReturned = new Dictionary<int,TCP_MSG>();

        private int PortToUse;
        /// <summary>
        /// Remembered by ConnectToServer so Reconnect can reuse the last address. Before any
        /// attempt this is an empty host with port 0.
        /// </summary>
        string IPToUse = "";

        internal SpringCommManager SpringCommManager;

        System.Threading.Thread RecieveThread;
        System.Threading.Thread SendingThread;
        System.Threading.Thread PollThread;
        
        /// <summary>
        /// Largest single receive, and the cap on a body's first allocation.
        /// </summary>
        public const int BUFFERSIZE = 1024;
        /// <summary>
        /// Shared by every receive. The next BeginReceive is issued only after the current contents
        /// are parsed, so a read never overwrites bytes still waiting to be parsed.
        /// </summary>
        byte[] RecieveBuffer = new byte[BUFFERSIZE]; 
        /// <summary>
        /// Length field plus packet id field, which together form the start of every frame.
        /// </summary>
        int FULLHEADERSIZE = TCPHelper.MSGLENGTH + TCPHelper.PACKETIDLENGTH ;
               
        //HEADER RELATED
        byte[] HeaderBuffer = new byte[TCPHelper.MSGLENGTH + TCPHelper.PACKETIDLENGTH];
        /// <summary>
        /// Count of header bytes already collected when a header is split across receives.
        /// </summary>
        int IndexBufferDataForHeader = 0;

        bool IsProcessingPacket = false;        
        bool GotHeader = false;

        /// <summary>
        /// -2 means no packet is in progress. -1 marks a server push, and request ids from
        /// TCPManager start at 0.
        /// </summary>
        int PacketID = -2;
        /// <summary>
        /// Declared body length taken from the header; it bounds how far DataBuffer may grow.
        /// </summary>
        int PacketLength = 0;
        
        /// <summary>
        /// Body bytes of the current packet, allocated by StartPacketBody and grown by
        /// EnsureDataBufferCapacity. DataBufferIndex is the fill count.
        /// </summary>
        byte[] DataBuffer = null;
        int DataBufferIndex = 0;

        /// <summary>
        /// NO_HEADER means a frame start. WAITING_HEADER means part of a header sits in
        /// HeaderBuffer. BODY means body bytes are being collected.
        /// </summary>
        PacketBufferState CurrentPcktBState = PacketBufferState.NO_HEADER;
        
        /// <summary>
        /// Stops AltRecieve from starting a second receive chain. Disconnect clears it so the next
        /// connection can start one.
        /// </summary>
        private bool RECIEVING = false;

        private bool SentAlready = false;

        /// <summary>
        /// Raised while SendingDataLoop retires old threads. A thread that sees it calls Disconnect
        /// with its own socket and exits.
        /// </summary>
        private volatile bool StopThreads;

        public TCPMainLoop(SpringCommManager inSpringCommManager)
        {
            this.SpringCommManager = inSpringCommManager;
            // Built once per loop, so the cipher survives reconnects.
            TCPRijndael = Spring.Comms.Utils.StringCipher.GetRijndaelManaged(TCPHASHKEY, ref TCPRijndaelKey);
        } 

        /// <summary>
        /// If the connection attempt fails, this returns false without starting any receive or
        /// thread.
        /// </summary>
        public bool InitMainLoop (string inIP, int inPort)
        {
            bool ToRet = ConnectToServer(inIP,inPort);
            if (ToRet)
            {
                InitRecieveAndSend();
            }

            return ToRet;
        }

        public void Reconnect ()
        {
            if (ConnectToServer(IPToUse,PortToUse))
            {
                InitRecieveAndSend();
            }
        }

        /// <summary>
        /// True means queued, not sent; the sending thread picks the message up within about 100
        /// ms. Connected is checked under the lock Disconnect holds, so a message cannot slip into
        /// a queue that is about to be cleared.
        /// </summary>
        public bool Send (byte[] buffer, int offset, int size, int timeout, int packetNumber)
        {
            lock(SendLock)
            {
                if (!Connected)
                {
                    return false;
                }
                MsgQueue.Add(new TCPMSG(buffer,offset,size,timeout,packetNumber));
            }
            return true;
        }

        /// <summary>
        /// Receive is armed first. Then SendingDataLoop retires any old threads and starts a fresh
        /// sender and poller.
        /// </summary>
        private void InitRecieveAndSend ()
        {
            AltRecieve (tcpClient);
            SendingDataLoop(tcpClient);
        }


        /// <summary>
        /// Any exception goes to Disconnect, which leaves Connected false, so every failure returns
        /// false. Listeners hear Connected only on success.
        /// </summary>
        private bool ConnectToServer (string inIP, int inPort)
        {
           
            IPToUse = inIP;
            PortToUse = inPort;
            try
            {
                        if (tcpClient == null) {
                            tcpClient = new TcpClient();
                        }
                        tcpClient.Connect(inIP, inPort);

                        Connected = true;
                        foreach (Interface.SpringTCPSocketInterface TCPInterface in this.SpringCommManager.TCPSocketInterManager.SocketLists) {
                            TCPInterface.Connected();
                        }    
            }
            catch (System.Exception)
            {
               Disconnect();
            }
                      
            return Connected; 
        }

        /// <summary>
        /// A null inSocket means the current client. Calls from older threads that still hold a
        /// previous socket return without touching the current connection.
        /// </summary>
        internal void Disconnect (Socket inSocket = null)
        {
            // This is cleared before the lock and the early returns, so even a call that does
            // nothing else lets AltRecieve arm again.
            RECIEVING = false;

            lock(SendLock)
            {
                if (inSocket == null) {
                    if (tcpClient == null) {
                        return;
                    }
                    inSocket = tcpClient.Client;
                }
                if (!Connected) { 
                    
                    return; 
                }
                if (inSocket != tcpClient.Client) {
                    return; // a socket of an earlier connection
                }


                Connected = false;
                // Data is blanked but RecievedData is left as it is. Waiting requests are ended
                // further down through SetForRemoval.
                lock (MsgReturned)
                {
                    try 
                    {
                        
                    foreach (var Id in MsgReturned.Keys) {
                        MsgReturned [Id].Data = ""; 
                    }
                    } catch {}
                    
                    try {

                        foreach (var Message in MsgQueue) {
                            MsgReturned [Message.PacketNumber].Data = ""; 
                        }
                    } catch {}
                }

                
                
               // Queued messages are dropped here, not resent after a reconnect.
               MsgQueue.Clear();
                
                try {
                if (RecieveThread != null) {
                        RecieveThread.Abort();
                        RecieveThread = null;

                } } catch (System.Exception e) {
                    System.Console.WriteLine("YEFF:: Remove receiving thread");
                    System.Console.WriteLine(e.Message);
                }
                   
                try {
                    if (inSocket != null) {
                        inSocket.Close();
                        inSocket.Shutdown(SocketShutdown.Both);
                        inSocket.Disconnect(true);
                        inSocket.Dispose ();
                    }

                    
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine ("ERROR,FROM DISCONNECT");
                        System.Console.WriteLine (e.Message);
                }


                 inSocket = null;

                this.SpringCommManager.PushProcessManager.HashRijndaelKey = null;
                this.SpringCommManager.PushProcessManager.HashRijndael = null;
                
                lock (MsgReturned)
                {
                    // Each request linked to a slot is flagged, so its next poll ends with a
                    // timeout error instead of waiting out the full period.
                    foreach (var Message in MsgReturned.Values) {
                        if (Message.OwnerTCPRequest != null) {
                            Message.OwnerTCPRequest.SetForRemoval();
                        }
                    }
                }

                // With the client null, the next ConnectToServer creates a new one.
                tcpClient = null;

                // Listeners are notified while SendLock is still held.
                foreach (Interface.SpringTCPSocketInterface TCPInterface in this.SpringCommManager.TCPSocketInterManager.SocketLists) {
                    TCPInterface.Disconnected();
                }


            }
            
        }
        
        /// <summary>
        /// Blocking alternative to TCPSendHandler. It frames the message the same way, then loops
        /// on Socket.Send until the whole frame is written. It retries every 30 ms on full-buffer
        /// errors, and returns false once timeout milliseconds pass or on any other socket error.
        /// </summary>
        private bool InternalSendFromLoop (Socket socket, byte[] buffer, int offset, int size, int timeout, int packID)
        {
            if (!Connected)
            {
                return false;
            }
            // This pause comes before the timeout clock starts, so it does not count against
            // timeout.
            System.Threading.Thread.Sleep (300);   
            int startTickCount = System.Environment.TickCount;
            int sent = 0;  // how many bytes is already sent	

            List<byte> ListBuffer = new List<byte>();
            // BitConverter writes the length and id in the machine's byte order, which the
            // receiver reads back with ToInt32.
            byte[] MsgLength = System.BitConverter.GetBytes(size);
            byte[] PacketId = System.BitConverter.GetBytes(packID);

            ListBuffer.AddRange(MsgLength);
            ListBuffer.AddRange(PacketId);
            ListBuffer.AddRange(buffer);
            
            ListBuffer.AddRange(TCPHelper.CharacterTerminate);

            // From here size covers the whole frame: for a 100-byte payload it is 100 plus both
            // header fields plus the terminator length.
            size += TCPHelper.MSGLENGTH;
            size += TCPHelper.PACKETIDLENGTH;
            size += TCPHelper.TERMINATELENGTH;

            byte[] FinalBuffer = ListBuffer.ToArray();

            do
            {
                if (System.Environment.TickCount > startTickCount + timeout)
                    return false;
               

                    try
                    {
                        // offset indexes into the framed buffer. Each partial write advances sent,
                        // so a short write resumes exactly where it stopped.
                        sent += socket.Send(FinalBuffer, (offset + sent), (size - sent), SocketFlags.None);
                    }
                    catch (SocketException ex)
                    {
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

                
                
            } while (sent < size);

            return true;
        }


        /// <summary>
        /// Finishes a header begun in an earlier receive or earlier in this pass. With k header
        /// bytes already stored, it needs FULLHEADERSIZE minus k more. If they are present, it
        /// parses length and id, allocates the body and moves to BODY; otherwise it stores what is
        /// there and consumes the whole chunk.
        /// </summary>
        public void ProcessPendingPacketHeader(ref int bytesToRead, ref int startReadingIndex)
        {
            int bytesRemainToRead = (FULLHEADERSIZE - IndexBufferDataForHeader);
            if (bytesToRead >= bytesRemainToRead) {
                System.Array.Copy(RecieveBuffer, startReadingIndex, HeaderBuffer, IndexBufferDataForHeader, bytesRemainToRead);
                
                PacketLength = System.BitConverter.ToInt32(HeaderBuffer, 0);
                PacketID = System.BitConverter.ToInt32(HeaderBuffer, TCPHelper.MSGLENGTH);
                
                StartPacketBody();
                
                startReadingIndex = startReadingIndex + bytesRemainToRead;
                bytesToRead = bytesToRead - bytesRemainToRead;
                CurrentPcktBState = PacketBufferState.BODY;
                

            } else {
                
                System.Array.Copy(RecieveBuffer, startReadingIndex, HeaderBuffer, IndexBufferDataForHeader, bytesToRead);
                startReadingIndex = startReadingIndex + bytesToRead;
                
                IndexBufferDataForHeader += bytesToRead;
                bytesToRead = bytesToRead - bytesToRead;
                //CurrentPcktBState is NOT CHANGED BECAUSE STILL WAITINGFORHEADER STATE;
            }
        }

        /// <summary>
        /// Called at a frame start. A complete header is parsed straight from RecieveBuffer. A
        /// short one only switches to WAITING_HEADER with nothing copied, and
        /// ProcessPendingPacketHeader stores those bytes in the same HandleDataBuffer pass.
        /// </summary>
        public bool ProcessPacketHeader (ref int bytesToRead, ref int startReadingIndex)
        {
            IndexBufferDataForHeader = 0;

            //Not even close to having header to read.
            if (bytesToRead < FULLHEADERSIZE) {
                IndexBufferDataForHeader = 0;
                CurrentPcktBState = PacketBufferState.WAITING_HEADER;

                return false;
            }

            System.Array.Copy(RecieveBuffer, startReadingIndex, HeaderBuffer, 0, FULLHEADERSIZE);
            
            PacketLength = System.BitConverter.ToInt32(HeaderBuffer, 0);
            PacketID = System.BitConverter.ToInt32(HeaderBuffer, TCPHelper.MSGLENGTH);
            
            StartPacketBody();
            
            startReadingIndex = startReadingIndex + FULLHEADERSIZE;
            bytesToRead = bytesToRead - FULLHEADERSIZE;
            CurrentPcktBState = PacketBufferState.BODY;
            return true;
        }


        /// <summary>
        /// A negative length raises FormatException, which the receive handler answers by resetting
        /// the parser. The buffer starts at most BUFFERSIZE long, so a 3000-byte packet starts with
        /// 1024 bytes.
        /// </summary>
        private void StartPacketBody ()
        {
            if (PacketLength < 0) {
                throw new System.FormatException("Invalid packet length: " + PacketLength);
            }
            DataBuffer = new byte[Math.Min(PacketLength, BUFFERSIZE)];
        }

        /// <summary>
        /// Rejects a chunk that would pass the declared length, then grows the buffer by doubling,
        /// capped at PacketLength. Example with PacketLength 3000 and a 1024-byte buffer: needing
        /// 1500 gives max(1500, min(3000, 2048)) = 2048, and later needing 2600 gives max(2600,
        /// min(3000, 4096)) = 3000.
        /// </summary>
        private void EnsureDataBufferCapacity (int count)
        {
            if (count < 0 || count > PacketLength - DataBufferIndex) {
                throw new System.FormatException("Packet body exceeds declared length");
            }
            int needed = DataBufferIndex + count;
            if (needed > DataBuffer.Length) {
                int newSize = Math.Max(needed, Math.Min(PacketLength, DataBuffer.Length * 2));
                Array.Resize(ref DataBuffer, newSize);
            }
        }

        /// <summary>
        /// Starts the receive chain once per connection; HandleTCPDataRecieved re-arms it after
        /// each read. After any error other than disposal it tries once more, and a disposed socket
        /// on either attempt disconnects.
        /// </summary>
        private void AltRecieve (TcpClient client)
        {
            if (RECIEVING) {
                return;
            }

            RECIEVING = true;
            try
            {
                var socket = client.Client;
                socket.BeginReceive(RecieveBuffer, 0, BUFFERSIZE, SocketFlags.None, new AsyncCallback(HandleTCPDataRecieved), socket);
            }
            catch (System.ObjectDisposedException)
            {
               Disconnect();
            } catch (System.Exception)
            {
                try {
                    var socket = client.Client;
                    socket.BeginReceive(RecieveBuffer, 0, BUFFERSIZE, SocketFlags.None, new AsyncCallback(HandleTCPDataRecieved), socket);
                } catch (System.ObjectDisposedException)
                {
                    
                    Disconnect();

                }

            }
        }

        /// <summary>
        /// Resets the parser for the next frame. DataBuffer is left in place and is replaced by the
        /// next StartPacketBody.
        /// </summary>
        public void HandleNewData ()
        {
            IsProcessingPacket = false;

            GotHeader = false;
                        
            PacketID = -2;
            PacketLength = 0;

            DataBufferIndex = 0;

            CurrentPcktBState = PacketBufferState.NO_HEADER;
        }

        /// <summary>
        /// Whole-read variant of the parser. It expects a header only at the start of a packet's
        /// first chunk and the terminator only at the end of a chunk. Chunks are appended to
        /// DataBuffer until that tail arrives. It returns false once a message is delivered, and
        /// true otherwise, including after a logged exception.
        /// </summary>
        public bool StripReturnData(IAsyncResult ar)
        {
            try 
            {
                System.Net.Sockets.Socket socket =(System.Net.Sockets.Socket)ar;
                IsProcessingPacket = true;
                

                int recieved = socket.EndReceive(ar);
                if (recieved > 0)
                {
                    
                    bool isTail = false;

                    int FirstChunkIndex = 0;
                    int recievedDataSize = recieved;

                    

                    // Tests whether the last TERMINATELENGTH bytes of this read are the
                    // terminator.
                    if(System.Text.Encoding.ASCII.GetString(RecieveBuffer,(recieved-TCPHelper.TERMINATELENGTH),TCPHelper.TERMINATELENGTH).IndexOf(TCPHelper.CharacterTerminateString) == 0)
                    {
                        isTail = true;
                        recievedDataSize-=TCPHelper.TERMINATELENGTH;
                    }

                    if (!GotHeader)
                    {
                        GotHeader = true;
                        PacketLength = System.BitConverter.ToInt32(RecieveBuffer, 0);
                        PacketID = System.BitConverter.ToInt32(RecieveBuffer, TCPHelper.MSGLENGTH);
                        
                        FirstChunkIndex = FULLHEADERSIZE;
                        recievedDataSize -= FULLHEADERSIZE;

                        StartPacketBody();

                        GotHeader = true;
                    }

                    EnsureDataBufferCapacity(recievedDataSize);
                    System.Array.Copy (RecieveBuffer, FirstChunkIndex, DataBuffer, DataBufferIndex, recievedDataSize);
                    
                    DataBufferIndex += recievedDataSize;
                    
                    if (isTail)
                    {                        
                                                
                        string RecievedMessage = System.Text.Encoding.ASCII.GetString(DataBuffer, 0, DataBufferIndex);


                        string Decoded = Spring.Comms.Utils.StringCipher.Decrypt(RecievedMessage, TCPRijndael, ref TCPRijndaelKey);
                        if (PacketID == -1)
                        {
                            this.SpringCommManager.PushProcessManager.PushRequestString(Decoded);
                        }
                        else
                        {


                            if (!MsgReturned.ContainsKey(PacketID))
                            {
                                MsgReturned.Add(PacketID, new TCP_MSG());
                            }
                            MsgReturned[PacketID].RecievedData = true;
                            MsgReturned[PacketID].Data = Decoded;

                            
                        }
                        
                        HandleNewData();

                            return false;
                    }

                }

                

              }
              catch (System.Exception e)
              {
                  System.Console.WriteLine("STREAM FAILED::" + e.Message);
              }

            
            return true;
            
        }

        /// <summary>
        /// Consumes body bytes from the current position. ASCII decoding gives one char per byte,
        /// so TerminateIndex is also a byte offset from startReadingIndex.
        /// </summary>
        public void ProcessTCPPacketBody(ref int bytesToRead, ref int startReadingIndex)
        {
		string strBuffer = System.Text.Encoding.ASCII.GetString(RecieveBuffer, startReadingIndex, bytesToRead);

		int TerminateIndex = strBuffer.IndexOf (TCPHelper.CharacterTerminateString);
                                
                bool isBodyTerminated = false;
                bool isOverlap = false;
                
                // With n bytes left, the terminator at index i and terminator length t,
                // bytesToRead becomes n minus t. It exceeds i only when bytes follow the
                // terminator, and then only i body bytes are taken.
                if (TerminateIndex >= 0)
                {
                    isBodyTerminated = true;
                    bytesToRead = bytesToRead - TCPHelper.TERMINATELENGTH;

                    if (bytesToRead > TerminateIndex){
                        
                        isOverlap = true;
                    }

                        
                }

                int firstChunkIndex = startReadingIndex;
                int finalBytesRead = bytesToRead;

                if (isOverlap)
                {
                    finalBytesRead = TerminateIndex;
                }

                EnsureDataBufferCapacity(finalBytesRead);
                System.Array.Copy(RecieveBuffer, startReadingIndex, DataBuffer, DataBufferIndex, finalBytesRead);

                DataBufferIndex += finalBytesRead;
                startReadingIndex = startReadingIndex + finalBytesRead;
                // After an overlap, this leaves exactly the bytes after the terminator, which
                // HandleDataBuffer parses as the next frame.
                bytesToRead = bytesToRead - finalBytesRead;
                
                //TERMINATED
                if (isBodyTerminated)
                {
                   
                    // Skips the terminator so the next frame starts right after it.
                    startReadingIndex = startReadingIndex + TCPHelper.TERMINATELENGTH;

                    string RecievedMessage = System.Text.Encoding.ASCII.GetString(DataBuffer, 0, DataBufferIndex);

                    string Decoded = Spring.Comms.Utils.StringCipher.Decrypt(RecievedMessage, TCPRijndael, ref TCPRijndaelKey);

                    // Id -1 is a server push and goes to the push manager. Any other id fills its
                    // reply slot, creating the slot if the request has not registered yet.
                    if (PacketID == -1)
                    {
                        this.SpringCommManager.PushProcessManager.PushRequestString(Decoded);
                    }
                    else
                    {
                        
					lock (MsgReturned) {
						if (!MsgReturned.ContainsKey (PacketID)) {
							MsgReturned.Add (PacketID, new TCP_MSG ());
						}
						MsgReturned [PacketID].RecievedData = true;
						MsgReturned [PacketID].Data = Decoded;
					}
                                                                                             
                    }


                    HandleNewData();
                                        
                } else {
                    // No terminator yet: every byte was appended, and the next receive continues
                    // the same body.
                    CurrentPcktBState = PacketBufferState.BODY;
                }
                

        }

        

        

        /// <summary>
        /// Runs the state steps in order within each pass, so one pass can finish a split header
        /// and then read body bytes. It loops until the chunk is used up, possibly completing
        /// several frames from one read.
        /// </summary>
        public bool HandleDataBuffer (ref int bytesToRead, ref int startReadingIndex)
        {
            while (bytesToRead > 0)
            {
                if (CurrentPcktBState == PacketBufferState.NO_HEADER)
                {
                    ProcessPacketHeader(ref bytesToRead, ref startReadingIndex);
                }

                if (CurrentPcktBState == PacketBufferState.WAITING_HEADER)
                {
                    ProcessPendingPacketHeader(ref bytesToRead, ref startReadingIndex);
                }


                if (CurrentPcktBState == PacketBufferState.BODY)
                {
                    ProcessTCPPacketBody (ref bytesToRead, ref startReadingIndex);
                }
            }
            return true;
        }

        /// <summary>
        /// Receive callback. Parsing runs in a new Task, and the next receive is armed only after
        /// parsing ends, which keeps RecieveBuffer stable during the parse.
        /// </summary>
        public void HandleTCPDataRecieved (System.IAsyncResult ar)
        {
            System.Threading.Tasks.Task RecieveTask = new System.Threading.Tasks.Task (() => {
                
                System.Net.Sockets.Socket socket =(System.Net.Sockets.Socket)ar.AsyncState;

                try 
                {
                    
                    int startReadingIndex = 0;

                    // A zero-byte result, which signals the peer closed, gives the parser nothing.
                    // The receive is re-armed only while socket.Connected is true.
                    int recieved = socket.EndReceive(ar);
                    
                    int bytesToRead = recieved;

                    HandleDataBuffer(ref bytesToRead, ref startReadingIndex);
                                
                    
                    if(socket.Connected)
                    {
                        socket.BeginReceive(RecieveBuffer, 0, BUFFERSIZE, SocketFlags.None, new AsyncCallback(HandleTCPDataRecieved), socket);
                    }
                    

                }
                catch (System.Net.Sockets.SocketException e)
                {
                    System.Console.WriteLine (e.ErrorCode);
                    // Only these three codes disconnect. For other socket errors the chain stops
                    // without re-arming.
                    if (e.ErrorCode == (int)SocketError.WouldBlock || e.ErrorCode == (int)SocketError.TimedOut || e.ErrorCode == (int)SocketError.HostDown) {
                        
                        Disconnect(socket);
                    }

                } catch (System.Exception e)
                {
                        
                    try {
                        System.Console.WriteLine ("TCPMAIN LOOP DATA RECIEVED FAILED::"+ e);
                        System.Console.WriteLine (e.StackTrace);

                        if(socket.Connected)
                        {
                            // Any other failure, such as a FormatException from the parser, drops
                            // the rest of this read and restarts parsing at a frame start.
                            HandleNewData();
                            socket.BeginReceive(RecieveBuffer, 0, BUFFERSIZE, SocketFlags.None, new AsyncCallback(HandleTCPDataRecieved), socket);

                            
                        }
                        else 
                        {
                            Disconnect(socket);
                        }
                    } catch (System.Exception)
                    {
                       
                        Disconnect(socket);

                    }

                }
                
                

            });
            RecieveTask.Start();
        }

        /// <summary>
        /// Configures the socket for blocking use, retires the previous connection's sender and
        /// poller, then starts new ones.
        /// </summary>
        private void SendingDataLoop (TcpClient client)
        {
            try {
            var sock = client.Client;
            sock.ReceiveTimeout = 5000;
            sock.Blocking = true;
            byte[] bufftest = new byte[4];
            var NetworkStream = client.GetStream();
            
            // Old threads see this and exit. Their Disconnect calls carry the old socket and
            // return early, leaving the new connection alone.
            StopThreads = true;
            if (SendingThread != null) {
                // Join waits until the thread ends; the poller can take over two seconds to notice
                // because of its sleep.
                SendingThread.Join();
                while (SendingThread.IsAlive) {}
            }

            if (PollThread != null) {
                PollThread.Join();
                while (PollThread.IsAlive) {}
            }

            // Lowered only after both old threads have ended.
            StopThreads = false;

            PollThread = new System.Threading.Thread(() => 
            {
                while (Connected)
                {
                    if (StopThreads)
                    {
                        Logger.Log("TCPCALL", "SENDING THREAD NOT EXISTS");
                        Disconnect(sock);
                        break;
                        
                    }
                    
                    System.Threading.Thread.Sleep (2000);
                    try {
                        // Poll with SelectRead is true when data is readable or the connection has
                        // closed. With zero bytes available it means the peer closed, and this is
                        // checked about every two seconds.
                        if ((sock.Poll (1000, System.Net.Sockets.SelectMode.SelectRead) && sock.Available == 0) || !sock.Connected) {
                            Logger.Log ("TCPCALL", "POLLeNDDISCONNECTED");
                            Disconnect(sock);
                            break;
                        }
                    } catch (System.Exception) {
                        Logger.Log ("TCPCALL", "POLLERRORENDDISCONNECTED");
                        Disconnect(sock);
                        break;
                    }
                   
                }
            });

            PollThread.IsBackground = true;
            PollThread.Start();

            SendingThread = new System.Threading.Thread(() => 
            {
                while (Connected) 
                {
                    if (StopThreads)
                    {
                        Logger.Log("TCPCALL", "SENDING THREAD NOT EXISTS");
                        Disconnect(sock);
                        break;
                        
                    }
                    System.Threading.Thread.Sleep (100);
                    // Drains the whole queue under SendLock, so Send callers wait during a drain.
                    // Each message gets its own TCPSendHandler, and sends are started in queue
                    // order.
                    lock(SendLock)
                    {
                        while (MsgQueue.Count != 0)
                        {
                            SentAlready = false;
                            TCPMSG nextMsg = MsgQueue[0];
                            MsgQueue.RemoveAt(0);

                            TCPSendHandler SendHandler = new TCPSendHandler();
                            SendHandler.DoSend(client.Client, nextMsg.Buffer, nextMsg.Offset, nextMsg.Size, nextMsg.TimeOut, nextMsg.PacketNumber);
                        }
                    }
                }
                // Reached once Connected is false or after a break. Disconnect then returns early
                // if the connection was already marked down.
                try 
                {
                    Logger.Log("TCPCALL", "SENDINGEND");
                    Disconnect(sock);
                } catch (System.Exception) {

                }
            });

            SendingThread.IsBackground = true;
            SendingThread.Start();
            } catch (System.Exception e) {
                System.Console.WriteLine (e.Message);
                Logger.Log("TCPCALL", "SENDINGENDDISCONNECTED");
                // Any setup failure, for example GetStream on a closed client, disconnects the
                // current socket.
                Disconnect(client.Client);
            }
        }
    }
}
