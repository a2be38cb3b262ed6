/*
 * Stages a TCP packet buffer moves through: no header, waiting header, body, done.
 */
namespace Spring.Comms.TCP
{
    public enum PacketBufferState
    {
        NO_HEADER,
        WAITING_HEADER,
        BODY,
        DONE
    }
}
