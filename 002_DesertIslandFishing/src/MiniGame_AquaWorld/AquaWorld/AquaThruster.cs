/*
 * Repeats the thrust sound while thrusting is on: a countdown plays the effect and rearms for 0.05
 * seconds, so the sound plays up to twenty times a second.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using DesertIslandFishing.Audio;
namespace DesertIslandFishing.MiniGame_AquaWorld.AquaWorld
{
    class AquaThruster
    {
        float Timer;
        bool Thrusting;
        public void PlayThrust()
        {
            Thrusting = true;
        }
        public void StopThrust()
        {
            Thrusting = false;
            // Clearing the timer means the next PlayThrust sounds on its first update instead of
            // waiting out a leftover delay.
            Timer = 0;
        }
        public void UpdateAquaThruster(float DeltaTime)
        {
            if(Thrusting)
            {
                Timer -= DeltaTime;
                if (Timer < 0)
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.Thrust, -1f, 0.4f);
                    Timer = 0.05f;
                }
            }
        }
    }
}
