/*
 * Moves a hook offset in a straight line, after a start delay, from a random point 140 from the
 * centre, through the centre and out the far side. UpdateHook_LinearMovement returns true once the
 * hook is 140 beyond the centre, with AlphaModifier then 0. In the first-cast tutorial the hook
 * instead snaps to the centre when it first passes it, and the static IsOptimalTime flag is
 * raised.
 */
using System;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.Tutorials.Individual;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookBehaviors_
{
    class Hook_LinearMovement
    {
        public Vector2 ThisOffset;
        Vector2 DirectionVector;
        float Speed, StartDelay;
        public float AlphaModifier;
        float StartLength;
        float CurrentLebgth;
        
        internal static bool IsOptimalTime;
        bool DoPerfect, PerfectFlip;
       

        public Hook_LinearMovement(float _StartDelay, HookGameData hookgame, FishDrop fishdrop)
        {
            // Special drops use a fixed speed of 100; either way speed is capped at 150. At 100,
            // reaching the centre takes 1.4 s and finishing takes 2.8 s after the delay.
            if (fishdrop.specialdrop != SpecialDrop.None)
            {
                Speed = 100;
               
                
            }
            else
            {
                Speed = hookgame.linearinfo.Speed;
            }
            
            if (Speed > 150) { Speed = 150; }
            
            IsOptimalTime = false;
            StartDelay = _StartDelay;
            float length = 140;
            StartLength = length;

            float angle = MathStuff.GetRandomRadian_From360Degrees(Game1.Rnd);
            ThisOffset = MathStuff.GetPointOffsetFromAngle(angle, length);
            // The direction points from the start point back toward the centre, so travel passes
            // through it.
            DirectionVector = -ThisOffset;
            DirectionVector.Normalize();
              
            AlphaModifier = 1;
            if (TutorialManager.activeTutorial == TutorialType.CastForTheFirstTime)
            {
                DoPerfect = true;
                PerfectFlip = true;
            }
            
           Console.WriteLine(Speed.ToString());
        }

        public bool UpdateHook_LinearMovement(float DeltaTim)
        {
                StartDelay -= DeltaTim;
                if (StartDelay < 0)
                {
                    ThisOffset += DeltaTim * DirectionVector * Speed;
                    
                    float LL = CurrentLebgth;
                    CurrentLebgth = ThisOffset.Length();
                    // LL holds last frame's length, which starts at 0; PerfectFlip skips the first
                    // moving frame, where the length would seem to grow from 0.
                    if (DoPerfect)
                    {
                        if (PerfectFlip)
                        {
                            PerfectFlip = false;
                        }
                        else
                        {
                            // A growing length means the centre was just crossed.
                            if (CurrentLebgth > LL)
                            {
                                IsOptimalTime = true;
                                ThisOffset = Vector2.Zero;
                                DoPerfect = false;
                            }
                        }
                        
                        
                    }
                    // vdsd is 1 at the centre and reaches 0 at 140 past it; on the first moving
                    // frame it is small but still positive. Between 0 and 0.5 the alpha is left as
                    // it is.
                    float vdsd = (1 - (CurrentLebgth / StartLength));
                    if (vdsd > 0.5f)
                    {
                        AlphaModifier = 1;
                    }
                    else if (vdsd <=0)
                    {
                        
                        
                        AlphaModifier = 0;
                        
                        return true;
                    }

                }
            

            return false;

        }


        
    }
}
