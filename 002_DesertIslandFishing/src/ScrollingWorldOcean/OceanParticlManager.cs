/*
 * Spawns and animates splash particles for the scrolling ocean by keeping a growing pool of
 * bouncing particles. A splash first asks existing pool entries to respawn at the splash point,
 * then adds new entries for whatever count remains. The update pass advances active particles and
 * switches each off once its bounces are done. The draw pass hands every pool entry to the point
 * sprite batch and sprite sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Particles;
namespace DesertIslandFishing.ScrollingWorldOcean
{
    class OceanParticlManager
    {

        /// <summary>
        /// Pool of particles; entries are only ever added (up to 100) and are never removed, so
        /// they are reused across splashes.
        /// </summary>
        List<BouncingExplodingThing> explodingthings;
        public OceanParticlManager()
        {
            explodingthings = new List<BouncingExplodingThing>();
        }
        public void DoSPlash(int CoinsToSpawn, Vector2 SpawnLocationInWorldSpace)
        {
            // Particle width and height are three times the scene's pixel scale.
            float Size = SceneData.GetPixelScaleForRotation();
            Size *= 3;
            // First pass tries to respawn existing pool entries before any are created.
            for (int i = 0; i < explodingthings.Count; i++)
            {
                if (CoinsToSpawn > 0)
                {
                    if (TestSpawn(explodingthings[i], Size, SpawnLocationInWorldSpace))
                    {
                        CoinsToSpawn--;
                    }
                }
            }
            while (CoinsToSpawn > 0 )
            {
                // For example, with 97 entries and 5 particles still wanted, 3 are created and the
                // other 2 are dropped.
                if (explodingthings.Count < 100)
                {
                    BouncingExplodingThing Bouncer = new BouncingExplodingThing(Game1.WHitePixelRect);
                    TestSpawn(Bouncer, Size, SpawnLocationInWorldSpace);
                    Bouncer.SpawnBouncingExploditingThing(SpawnLocationInWorldSpace, Game1.Rnd, Size, Size, -250, -50, -100, 100, 0f);
                    explodingthings.Add(Bouncer);
                    CoinsToSpawn--;
                }
                else
                {
                    CoinsToSpawn = 0;
                }
            }
        }
        private bool TestSpawn(BouncingExplodingThing bouncer, float SCale, Vector2 Pos)
        {
            if (bouncer.SpawnBouncingExploditingThing(Pos, Game1.Rnd, SCale, SCale, -450, -250, -200, 200, 0f))
            {
                bouncer.SetAlpha(false, 1f, 1f, 0f);
                // The ground line sits near the splash's Y, offset by -10 to 14, because the upper
                // bound of Next is exclusive.
                bouncer.ForceGroundX(Pos.Y + Game1.Rnd.Next(-10,15));
                // A maximum of zero bounces lets AreAllBouncesComplete end the particle's run in
                // the update pass.
                bouncer.ForceSetMaxBounces(0);
                return true;
            }
            return false;
        }
        public void UpdaeOceanParticlManager(float DeltaTime)
        {
            for (int i = 0; i < explodingthings.Count; i++)
            {
                if (explodingthings[i].bActive)
                {
                    explodingthings[i].UpdateBouncingExplodingThing(DeltaTime);
                    // The particle is marked inactive but stays in the pool for later splashes.
                    if (explodingthings[i].AreAllBouncesComplete())
                    {
                        explodingthings[i].bActive = false;
                    }
                }
            }
        }
        public void DrawParticlManager()
        {
            for (int i = 0; i < explodingthings.Count; i++)
            {
                explodingthings[i].DrawBouncingExplodingThing(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, true);
            }
        }

    }
}
