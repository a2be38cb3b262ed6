/*
 * Outcome of a server request, from no connection through to success.
 */
namespace Spring.Comms.Main
{
    public enum ServerRequestStatusEnums
    {
        NOT_CONNECTED,
        SESSION_FAILED,
        LOGIN_FAILED,
        SUCCEDED
    }
}
