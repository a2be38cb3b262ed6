/*
 * Share progress states; a ShareState field defaults to None, value zero.
 */
namespace BrasaVel.Share
{
    public enum ShareState
    {
        None,
        WaitingToDoSCreenShotGrab,
        WaitingForScreenShotToCompleteBeforeShare
    }
}
