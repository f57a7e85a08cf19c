/*
 * Manages a reusable pool of platforms that scroll past the pilot. Activate lays out three
 * starting platforms: the first set up by MakeFirtsPlatform, and two large ones at X 512 and 922.
 * It reuses inactive entries before creating new ones. On each update, any platform whose own
 * update returns true is moved forward by a growing random gap, reactivated, and sized by how many
 * have been recycled. GameOver deactivates every platform and resets the gap and the count, so the
 * next Activate starts fresh.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Rendering;
using System.Collections.Generic;
namespace DesertIslandFishing.MiniGame_AquaWorld.Platforms
{
    class PlatformManager
    {
        List<Platform> platforms;
        int StartingGap;
        int Pforms;
        public PlatformManager()
        {
            platforms = new List<Platform>();
            StartingGap = 1024;
        }
        public void GameOver()
        {
            for (int i = 0; i < platforms.Count; i++)
			{
                platforms[i].Deactivate();
			}
            StartingGap = 1024;
            Pforms = 0;
        }
        public bool UpdatePlatforms(float DeltaTime, float DistanceMovedThisFrame)
        {
            bool Sound = false;
            for (int i = 0; i < platforms.Count; i++)
            {
                if (platforms[i].UpdatePlatform(DeltaTime, DistanceMovedThisFrame))
                {
                    // The sound flag is raised when any recycled platform has HasBeenLandedOn
                    // unset at that moment.
                    if(platforms[i].HasBeenLandedOn != true)
                    {
                        Sound = true;
                    }
                    StartingGap+= 50;
                    Pforms++;
                    // Random.Next excludes its upper bound. The first recycle raises the gap to
                    // 1074 and moves the platform 1074 to 1173 units right, and the tenth recycle
                    // starts at 1524. Recycles 1 to 9 are large, 10 to 19 are medium, and later
                    // ones are small.
                    platforms[i].vLocation.X += Game1.Rnd.Next(StartingGap, StartingGap + 100);
                    platforms[i].Activate();
                    if(Pforms < 10)
                    {
                        platforms[i].SetLarge();
                    }
                    else if(Pforms < 20)
                    {
                        platforms[i].SetMedium();
                    }
                    else
                    {
                        platforms[i].SetSmall();
                    }
                }
            }
            return Sound;
        }
        public bool AmILandingOnAPlatform(float Xpos, float HalfWidthOfHero)
        {
            for (int i = 0; i < platforms.Count; i++)
            {
                // The loop returns at the first platform that reports a landing, so later
                // platforms are not asked.
                if(platforms[i].LandedON(Xpos, HalfWidthOfHero) == true)
                {
                    return true;
                }
            }
            return false;
        }
        public void Activate()
        {
            int id = 0;
            for (int i = 0; i < platforms.Count; i++)
            {
                if (!platforms[i].bActive)
                {
                    // Only the first three inactive entries are reused; any further inactive
                    // entries stay inactive.
                    if (id < 3)
                    {
                        if (id == 0)
                        {
                            platforms[i].MakeFirtsPlatform();
                        }
                        else
                        {
                            platforms[i].SetLarge();
                            platforms[i].vLocation.X = 512;
                            if (id == 2)
                            {
                                platforms[i].vLocation.X = 922;
                            }
                        }
                        id++;
                        platforms[i].Activate();
                    }
                }
            }
            // These checks cascade because each one increments id, so with no reusable entries all
            // three starting platforms are created in order.
            if (id == 0)
            {
                Platform p = new Platform();
                p.MakeFirtsPlatform();
                p.Activate();
                id++;
                platforms.Add(p);
            }
            if (id == 1)
            {
                Platform p = new Platform();
                p.SetLarge();
                p.vLocation.X = 512;
                p.Activate();
                id++;
                platforms.Add(p);
            }
            if (id == 2)
            {
                Platform p = new Platform();
                p.SetLarge();
                p.vLocation.X = 922;
                p.Activate();
                id++;
                platforms.Add(p);
            }
        }
        public void DrawPlatformManager(Vector2 Offset, float WaterHeight)
        {
            for (int i = 0; i < platforms.Count; i++)
            {
                platforms[i].DrawPlatform(Offset, WaterHeight);
            }
        }
    }
}
