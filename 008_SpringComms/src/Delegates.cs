/*
 * Callback signatures: one takes a queued object, the other a server result string.
 */
namespace Spring.Comms
{
    public delegate void RequestProcessed(object inObj);

    public delegate void ServerResultCallback(string inResult);
}
