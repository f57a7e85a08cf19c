/*
 * Screenshot progress: None is the default 0, then taking, then taken.
 */
namespace BrasaVel.ScreenGrab
{
    public enum ScreenShotState
    {
        None,
        TakingShot,
        ShotTaken,
    }
}
