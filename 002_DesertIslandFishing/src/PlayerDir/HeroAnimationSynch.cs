/*
 * Plain holder of public cast-animation flags and two progress values; it has no logic, and every
 * field starts false or zero.
 */
namespace DesertIslandFishing.PlayerDir
{
    class HeroAnimationSynch
    {
        public bool BlockDepthAsCastAnimationIsPlaying;
        public bool OverwriteCastAnimation;
        public bool IsPullingBack;
        public float PullBackPercent;
        public float ThrowPercent;
        public bool LineHitWater;
        public bool Cancelled;

    }

}
