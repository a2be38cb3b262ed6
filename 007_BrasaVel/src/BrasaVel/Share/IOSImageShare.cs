/*
 * Declares an empty type with no members; Sharemanager keeps a field of it.
 */
namespace BrasaVel.Share
{
    internal class IOSImageShare
    {
    }
}
