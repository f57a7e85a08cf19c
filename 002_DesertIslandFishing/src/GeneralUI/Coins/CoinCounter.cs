/*
 * CoinCounter has only empty methods. CoinShower keeps a pool of at most 100 bouncing coin
 * particles in screen space. CreateExplosion first reuses pooled entries whose spawn call
 * succeeds, then adds new ones up to the cap and drops any remainder. UpdateCoinShower deactivates
 * each coin once its bounces finish, which makes it reusable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.Coins
{
    class CoinCounter
    {

        public void UpdateCoinCounter()
        {

        }

        public void DrawCoinCounter()
        {

        }

        public CoinCounter()
        {

        }
    }


    class CoinShower
    {
        List<SEngine.Particles.BouncingExplodingThing> explodingthings;

        public CoinShower()
        {
            explodingthings = new List<SEngine.Particles.BouncingExplodingThing>();
        }

        public void CreateExplosion(Vector2 SpawnLocationInWorldSpace, int CoinsToSpawn, bool IgnoreFloor = false)
        {
            float Scale = SceneData.GetPixelScaleForRotation();
            // Unless IgnoreFloor is set, the spawn height is replaced by the floor height, keeping
            // only the X.
            if (!IgnoreFloor)
            {
                SpawnLocationInWorldSpace.Y = WorldData.GetFLoorHeight();
            }
            Vector2 SpawnLocationInRotatedScreenSpace = RenderMath.TranslateWorldSpaceToScreenSpace(SpawnLocationInWorldSpace);
          
            //Find any that are not active in the main array.
            for (int i = 0; i < explodingthings.Count; i++)
            {
                // The count is checked first so that, once the quota is met, no further pooled
                // coins are respawned.
                if ((CoinsToSpawn > 0) && (TestSpawn(explodingthings[i], Scale, SpawnLocationInRotatedScreenSpace)))
                {
                    CoinsToSpawn--;
                }
            }

            // E.g. 10 coins asked, 3 pooled entries reused and 95 in the list: 5 new coins reach
            // the cap of 100 and the last 2 are dropped.
            while (CoinsToSpawn > 0)
            {
                if (explodingthings.Count < 100)
                {
                    SEngine.Particles.BouncingExplodingThing newCoin = new SEngine.Particles.BouncingExplodingThing(Game1.WHitePixelRect);
                    Coin.SetAnimatedObjectAsCoin(newCoin, false);
                    TestSpawn(newCoin, Scale, SpawnLocationInRotatedScreenSpace);
                    Coin.SetAnimatedObjectAsCoin(newCoin, false);
                    newCoin.SpawnBouncingExploditingThing(SpawnLocationInRotatedScreenSpace, Game1.Rnd, Scale, Scale, -250, -50, -100, 100, 0f);
                    explodingthings.Add(newCoin);
                    CoinsToSpawn--;
                }
                else
                {
                    break;
                }
            }
        }

        bool TestSpawn(SEngine.Particles.BouncingExplodingThing bouncer, float SCale, Vector2 Pos)
        {
            // Returns whether the spawn call accepted this particle. On success its ground is set
            // near the spawn Y, offset by -10 to 14 because Next excludes the upper bound, and max
            // bounces is set to 0.
            if (bouncer.SpawnBouncingExploditingThing(Pos, Game1.Rnd, SCale, SCale, -350, -150, -100, 100, 0f))
            {
                //Reasle this new one onto the floot.
                bouncer.ForceGroundX(Pos.Y + Game1.Rnd.Next(-10, 15));
                bouncer.ForceSetMaxBounces(0);
                return true;
            }
            return false;
            
        }

        public void UpdateCoinShower(float DeltaTime)
        {
            // When the flag is set, the shared reference delta replaces the frame delta.
            if (GameFlags.ForceCatchAndCoinUpdate)
            {
                DeltaTime = GameFlags.ReferencedDeltaTime;
            }
            for (int i = 0; i < explodingthings.Count; i++)
            {
                if (explodingthings[i].bActive)
                {
                    explodingthings[i].UpdateBouncingExplodingThing(DeltaTime);
                    if (explodingthings[i].AreAllBouncesComplete())
                    {
                        explodingthings[i].bActive = false;
                    }
                }
            }
        }

        public void DrawnCoinShower()
        {
            for (int i = 0; i < explodingthings.Count; i++)
            {
                explodingthings[i].DrawBouncingExplodingThing(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, false);
            }
        }
    }
}
