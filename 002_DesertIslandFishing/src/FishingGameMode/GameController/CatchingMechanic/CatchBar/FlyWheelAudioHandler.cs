/*
 * Turns reel movement into drum clicks. Each update adds the frame's DistanceMoved to an
 * accumulator; once its size passes 0.3, and at least 0.016 has elapsed since the last click, a
 * random drum effect plays. Its pitch mixes a speed-driven sine wobble, a direction-dependent
 * offset and a lerp that restarts on each new pull.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.Audio;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar
{
    class FlyWheelAudioHandler
    {
        float ROt;
        float MinTimer;
        LerpHandler_Float lerper;

        public FlyWheelAudioHandler()
        {
            SinTime = 0;
            lerper = new LerpHandler_Float();
            StartPull();
        }

        float RotLastFrame;

        float SinTime;
        public void UpdateFlyWheelAudioHandler(float DistanceMoved, float DeltaTime)
        {
            this.MinTimer += DeltaTime;

            if (DistanceMoved != 0)
            {
                // A new pull starts when motion turns negative after the last threshold crossing
                // came from positive accumulated motion.
                if (RotLastFrame != 0)
                {
                    if (DistanceMoved < 0)
                    {
                        if (RotLastFrame > 0)
                        {
                            // Change dir
                            StartPull();
                            
                        }
                    }
                }

                float SinMul = 0;

                float NegMul = 0;

                if (DistanceMoved < 0)
                {
                    // Speed has a floor of 0.5; for example, DistanceMoved -0.3 gives Speed 30.
                    float Speed = (-DistanceMoved) * 100;

                    if(Speed<0.5f){Speed=0.5f;}


                    SinMul = SinOscillator.OscillateWithSin(ref SinTime, Speed, DeltaTime);
                    SinMul *= 0.05f;

                    // Only the part beyond -0.2 counts here: DistanceMoved -0.5 gives NegMul 0.03.
                    if (DistanceMoved < -0.2f)
                    {
                        // Negative Pitch
                        NegMul = (-(DistanceMoved + 0.2f) ) * 0.1f;
                    }
                }
                else
                {
                    SinTime = 0;
                    // Positive motion lowers the pitch; DistanceMoved 0.3 gives NegMul -0.01.
                    NegMul = (-(DistanceMoved + 0.2f)) * 0.02f;
                }

                lerper.UpdateLerpHandler(DeltaTime);

                this.ROt += DistanceMoved;

                if (Math.Abs(this.ROt) > 0.3f)
                {
                    if (MinTimer >= 0.016f)
                    {
                        this.MinTimer = 0;

                        // Random.Next excludes its upper bound, so the pick runs from AAADrum1 up
                        // to the value just below AAADrum5.
                        SoundEffectsManager.PlaySpecificSound(
                            (SoundEffectType)Game1.Rnd.Next(
                            (int)SoundEffectType.AAADrum1, 
                            (int)SoundEffectType.AAADrum5),

                            SinMul + NegMul + lerper.Value);
                    }

                    // RotLastFrame keeps the accumulated total that crossed the threshold, even
                    // when MinTimer skipped the click.
                    RotLastFrame = this.ROt;
                    this.ROt = 0;
                }
                
                
            }
            else
            {
                // Stopping ends the pull, so the next movement starts with a fresh lerp.
                if (RotLastFrame != 0)
                {
                    RotLastFrame = 0;
                    StartPull();
                }
            }
        }

        void StartPull()
        {
            lerper.SetLerp(true, -0.1f, 0f, 0.7f, false);
        }
    }
}
