/*
 * Lists the user regions known to the library, holding SINGAPORE only.
 */
namespace Spring.Comms.Core.Region
{
    public enum User_Region
    {
        SINGAPORE
    }
}
