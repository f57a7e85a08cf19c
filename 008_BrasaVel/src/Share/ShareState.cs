/*
 * None is value 2, so the default is WaitingToDoSCreenShotGrab.
 */
namespace BrasaVel.Share
{
    public enum ShareState : int
    {
        WaitingToDoSCreenShotGrab,
        WaitingForScreenShotToCompleteBeforeShare,
        None,
    }
}
