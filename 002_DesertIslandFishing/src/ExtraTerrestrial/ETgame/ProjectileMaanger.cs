/*
 * Spawns projectiles in step with scrolling and passes each frame's scroll, time step and
 * character to all of them. Every 1024 pixels of scroll adds one projectile, relaunches the whole
 * list and resizes it for the current rotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.ExtraTerrestrial.ETgame;
using DesertIslandFishing.ExtraTerrestrial.ETWorld;
using SEngine;
namespace DesertIslandFishing.ExtraTerrestrial.ETgame
{
    class ProjectileManager
    {
        public List<Projectile> projectiles;

        float TotaleDistanceMoved;

        public ProjectileManager()
        {
            projectiles = new List<Projectile>();
        }


        public void UpdateProjectileManager(float DistanceMoved, float DeltaTime,ETCharacter etcharacter)
        {

            TotaleDistanceMoved += DistanceMoved;
            // At most one spawn per update; the surplus above 1024 is kept, so a total of 1030
            // leaves 6 toward the next spawn.
            if(TotaleDistanceMoved > 1024)
            {
                TotaleDistanceMoved -= 1024;
                projectiles.Add(new Projectile());
                // Every projectile, old and new, is reset for launch, not only the one just added.
                for (int i = 0; i < projectiles.Count; i++)
                {
                    projectiles[i].SetForLaunch();
                }

                // Resizes all projectiles, including the new one, for the current rotation.
                SetPositionsOnRotate();
            }

            for (int i = 0; i < projectiles.Count; i++)
            {
                projectiles[i].UpdateProjectile(DistanceMoved, etcharacter, DeltaTime);
                   
                
            }

        }

        public void DrawProjectileManager(Vector2 Offset)
        {
            for (int i = 0; i < projectiles.Count; i++)
            {
          
                    projectiles[i].DrawProjectile(Offset);
               
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < projectiles.Count; i++)
            {

                projectiles[i].SetPositionsOnRotate();
            }
        }
    }
}
