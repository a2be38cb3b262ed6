/*
 * Declares ShareTarget, a public enum with no named members at all.
 */
namespace BrasaVel.Share
{
    public enum ShareTarget
    {
    }
}
