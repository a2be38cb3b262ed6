/*
 * A queued outgoing message. TCPMainLoop.Send stores one per call, and its sending thread passes
 * the fields to TCPSendHandler.DoSend, which writes Size and PacketNumber as the frame header.
 */
namespace Spring.Comms.TCP
{
    public struct TCPMSG
    {

        public byte[] Buffer;
        public int Size;
        public int Offset;

        public int TimeOut;

        public int PacketNumber;


        public TCPMSG(byte[] buffer, int offset, int size, int timeout, int packetNumber)
        {
            this.Buffer = buffer;
            this.Size = size;
            this.Offset = offset;
            this.TimeOut = timeout;
            this.PacketNumber = packetNumber;
        }
    }
}
