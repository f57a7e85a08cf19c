/*
 * Runs the pilot's vertical flight and sideways travel. Thrust drives YPosition negative (upward),
 * gravity pulls it back, and a ceiling zone fades out upward speed. Landing is checked through
 * PlatformManager when YPosition goes past 0, falling beyond 40 starts dying, and past 150 the
 * update returns true. Fuel drains while thrusting in the air and refills on a landing. Lateral
 * speed eases towards a target and gives DistanceMovedThisFrame.
 */
using DesertIslandFishing.MiniGame_AquaWorld.Platforms;
using System;

namespace DesertIslandFishing.MiniGame_AquaWorld
{
    class ThrustManager
    {

        float VerticalThrust;
        float Gravity;
        float ThrustSpeed;

        /// <summary>
        /// Negative values are above the platform level at 0, positive values below it.
        /// </summary>
        public float YPosition;

        public float WorldXpos_WorldSpace;
        float LateralSpeed;

        public float DistanceMovedThisFrame;
        bool IsDying;

        AquaWorld.AquaThruster aquathrusterSOundManager;

        public ThrustManager()
        {
            aquathrusterSOundManager = new AquaWorld.AquaThruster();
            ThrustSpeed = 700;
            Gravity = 350;
        }

        public void ResetGame()
        {
            VerticalThrust = 0;
            YPosition = 0;
            IsDying = false;
        }

        public bool UpdateThrustManager(int Frame, float DeltaTime, Player player, bool IsOnTheGround, float PlayerThrust, PlatformManager platforms, PilotGuy pilot)
        {
 

            // These values replace the constructor's on every update.
            ThrustSpeed = 200;
            Gravity = 500;

            aquathrusterSOundManager.UpdateAquaThruster(DeltaTime);
            
            if(IsOnTheGround == false)
            {
                float BaseThrust = -1400;
                float ThrustMult = 1;
                float ThrustZoneSize = 500;
                // Ceiling zone: damping starts above -900; at YPosition -1150 the factor is (500 -
                // 250) / 500 = 0.5, and at -1400 or higher it is 0.
                if(YPosition < BaseThrust + ThrustZoneSize)
                {
                    ThrustMult = BaseThrust + ThrustZoneSize - YPosition;
                    ThrustMult = ThrustZoneSize - ThrustMult;

                    ThrustMult /= ThrustZoneSize;
                    if(ThrustMult < 0)
                    {
                        ThrustMult = 0;
                    }
                    System.Console.WriteLine(ThrustMult);
                }

                if (PlayerThrust > 0 && IsDying == false)
                {
                    aquathrusterSOundManager.PlayThrust();
                    if (player.livestats.AquaFuel > 0)
                    {
                        // Thrust scales with Frame, DeltaTime and input strength, but only while
                        // fuel remains; the thrust sound plays either way.
                        VerticalThrust -= DeltaTime * Frame * ThrustSpeed * PlayerThrust;
                    }
                }
                else
                {
                    aquathrusterSOundManager.StopThrust();
                }

                VerticalThrust += Gravity * DeltaTime;

                if (VerticalThrust < 0)
                {
                    // The ceiling factor applies only to upward velocity, so falling is never
                    // damped.
                    VerticalThrust *= ThrustMult;
                }


                float Last = YPosition;

                YPosition += VerticalThrust * DeltaTime;

                float TgtLateralSpeed = Frame * 100;

                if(IsDying == false)
                {
                    if (YPosition > 0 && IsDying == false)
                    {

                        // The hero's half width is its scale times half of its source rectangle
                        // width.
                        if (platforms.AmILandingOnAPlatform(pilot.vLocation.X, pilot.scale * (pilot.DrawRect.Width / 2)))
                        {
                            // Last <= 0 means the pilot came from above this frame, so this is a
                            // real landing: motion stops, the multiplier resets to 1, and fuel
                            // refills at 2 per second up to 1. If the pilot was already below,
                            // only sideways speed is stopped.
                            if (Last <= 0)
                            {
                                player.livestats.AquaMult = 1;
                                LateralSpeed = 0;
                                YPosition = 0;
                                VerticalThrust = 0;
                                TgtLateralSpeed = 0;

                                if (player.livestats.AquaFuel < 1)
                                {
                                    player.livestats.AquaFuel += DeltaTime * 2;
                                    if (player.livestats.AquaFuel > 1)
                                    {
                                        player.livestats.AquaFuel = 1;
                                    }
                                }
                            }
                            else
                            {
                                LateralSpeed = 0;
                            }
                            
                        }
                        // More than 40 below the surface marks the pilot as dying; after that,
                        // only the 150 check runs in this branch.
                        if (YPosition > 40)
                        {
                            IsDying = true;
                        }
                    }
                    else
                    {
                        if (PlayerThrust > 0)
                        {
                            // Drain is 0.1 per second plus 0.2 per second times thrust, clamped at
                            // 0; full thrust of 1 for 2 seconds uses 0.6.
                            player.livestats.AquaFuel -= DeltaTime * 0.1f + DeltaTime * 0.2f * PlayerThrust;
                            if (player.livestats.AquaFuel < 0)
                            {
                                player.livestats.AquaFuel = 0;
                            }
                        }
                    }
                }
                else
                {
                    if(YPosition > 150)
                    {
                        aquathrusterSOundManager.StopThrust();
                        return true;
                    }
                }

                



                // Eases towards the target at rate 2 when speeding up and 0.8 when slowing down;
                // from 0 towards 100 with DeltaTime 0.1, speed becomes 20.
                if (LateralSpeed != TgtLateralSpeed)
                {
                    float Increments = 2;
                    if (TgtLateralSpeed < LateralSpeed)
                    {
                        Increments = 0.8f;
                    }

                    LateralSpeed += (TgtLateralSpeed - LateralSpeed) * Increments * DeltaTime;
                }

                
                DistanceMovedThisFrame = LateralSpeed * DeltaTime;
                WorldXpos_WorldSpace += DistanceMovedThisFrame;
            }
            else
            {
                // While on the ground nothing is recomputed, so DistanceMovedThisFrame keeps its
                // previous value.
                aquathrusterSOundManager.StopThrust();
            }


            return false;
        }

        public void DrawThrustManager()
        {
        }
    }
}
