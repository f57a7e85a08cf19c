/*
 * Names the hero animations with implicit numbering, so Standing is zero and the default, and Snap
 * is ten.
 */
namespace DesertIslandFishing.Heroes
{
    /// <summary>
    /// Animation the hero plays.
    /// </summary>
    public enum AnimationType
    {
        Standing,
        Walk,
        Cast,
        TransitionToBiteFromCast,
        WaitingForBite,
        Catch_FishBite,
        Catch,
        Catch_Pulling,
        Catch_SwitchingFromBiteToPull,
        Catch_SwitchingFromPullToBite,
        Snap
    }
}
