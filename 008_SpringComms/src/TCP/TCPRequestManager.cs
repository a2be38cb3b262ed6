/*
 * Declares an internal class with no state and an empty constructor.
 */
namespace Spring.Comms.TCP
{
    internal class TCPRequestManager
    {



        public TCPRequestManager ()
        {
        }
    }
}
