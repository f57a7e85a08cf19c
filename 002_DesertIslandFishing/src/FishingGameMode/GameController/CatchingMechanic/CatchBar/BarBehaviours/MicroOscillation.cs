/*
 * Adds a small wobble to the catch zone by feeding the frame-to-frame change of a two-sine
 * oscillator into the zone's movement. Eraticness calls UpdateMicroOscillation each frame with the
 * pause state, and WhenStopped wobbles only while paused.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar;
using SEngine.Objects;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar.BarBehaviours
{
    class MicroOscillation
    {
        private DualSinOscillator SinOffset;

        private MicroOscillator ref_microoscillator;

        private float LastVaue;
        public MicroOscillation(MicroOscillator microoscillator)
        {
            ref_microoscillator = microoscillator;
            if (microoscillator.wobbletype != WobbleType.None)
            {
                SinOffset = new DualSinOscillator(microoscillator.XSpeed, microoscillator.YSpeed, microoscillator.XScale, microoscillator.YScale);

                // Advances the oscillator once so LastVaue starts from a real sample, and the
                // first update then adds only a small step.
                SinOffset.UpdateDualSinOscillator(0.01f);

                LastVaue = SinOffset.CurrentOffset.X + SinOffset.CurrentOffset.Y;
            }
        }
        public void UpdateMicroOscillation(float DeltaTime,bool IsStopped, ref float DistanceMoved)
        {
            if (ref_microoscillator.wobbletype != WobbleType.None)
            {
                if (ref_microoscillator.wobbletype == WobbleType.Always || (ref_microoscillator.wobbletype == WobbleType.WhenStopped && IsStopped == true))
                {
                    SinOffset.UpdateDualSinOscillator(DeltaTime);

                    float Val = SinOffset.CurrentOffset.X + SinOffset.CurrentOffset.Y;

                    // Only the delta is added, so the zone follows the oscillator's summed offset
                    // without drifting; while updates are skipped both the oscillator and LastVaue
                    // freeze, so resuming causes no jump.
                    DistanceMoved += (Val - LastVaue);

                    LastVaue = Val;
                }
            }
        }
    }
}
