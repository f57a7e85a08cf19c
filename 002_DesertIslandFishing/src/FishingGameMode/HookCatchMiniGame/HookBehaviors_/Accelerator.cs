/*
 * Scales a caller's frame time so that the hook speeds up. While HasAcceleration is set and the
 * timer is above zero, the multiplier grows from 1 by the acceleration rate per second. Once the
 * timer runs out, the multiplier stays fixed.
 */
namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookBehaviors_
{
    class Accelerator
    {
        float BaseTimer;
        float Acceleration;

        float CurrentMultiplier;
        bool Active;
        
        public Accelerator(float _Acceleration , float TimerForAcceleration, bool HasAcceleration)
        {
            if (HasAcceleration)
            {
                Active = true;
            }

            BaseTimer = TimerForAcceleration;
            CurrentMultiplier = 1f;   
            Acceleration = _Acceleration;
        }

        public void UpdateAccelerator(ref float DeltaTime)
        {
            if (Active)
            {
                // The timer counts down by the unscaled DeltaTime. For example, with a 2 s timer
                // and a rate of 0.5, the multiplier settles near 2.
                if (BaseTimer > 0f)
                {
                    BaseTimer -= DeltaTime;
                    CurrentMultiplier += DeltaTime * Acceleration;
                }

                // Writes back through ref, so the caller's DeltaTime comes out multiplied.
                DeltaTime *= CurrentMultiplier;
            }
        }
    }
}
